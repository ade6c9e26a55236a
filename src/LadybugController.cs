/*
 * Chooses the ladybug targets for a draw and shows the remaining ladybug icons. When BallDraw
 * raises startFly, PopluateTargets picks three library entries that are not among the player's
 * marks into randNums, and the shared ladybugCounter drops to 0. The Update switch then turns the
 * ladybugStay objects on to match that counter as other code raises it.
 */
using UnityEngine;
using System.Collections;

public class LadybugController : MonoBehaviour {
	[Header("Script Reference")]
	public BallDraw draw;

	[Header("Object References")]
	public GameObject[] ladybugStay;

	[Header("Initial 80 Numbers")]
	public KenoBallData[] kenoBallLibrary;

	[Header("3 Random Numbers")]
	public KenoBallData[] randNums;

	[Header("Other Variables")]
	public bool fly;
	public bool feverTesting;
	public bool bonusTesting;

	void Start () {
		GlobalVar.ladybugCounter = 3;
	}
	
	void Update () {
		LadyBugResults ();
		if(draw.startFly) {
			draw.startFly = false;
			PopluateTargets ();
			GlobalVar.ladybugCounter = 0;
			fly = true;
		}

		switch(GlobalVar.ladybugCounter) {
		case 0:
			for(int loop = 0; loop < ladybugStay.Length; loop++) {
				ladybugStay[loop].SetActive(false);
			}
			break;
		case 1:
			ladybugStay[0].SetActive(true);
			break;
		case 2:
			ladybugStay[0].SetActive(true);
			ladybugStay[1].SetActive(true);
			break;
		case 3:
			for(int loop = 0; loop < ladybugStay.Length; loop ++) {
				ladybugStay[loop].SetActive (true);
			}
			break;
		}

	}

	IEnumerator LadybugFly () {
		draw.startFly = false;
		yield return new WaitForSeconds (0.5f);
		PopluateTargets ();
		GlobalVar.ladybugCounter = 0;
		fly = true;
	}
	
	void PopluateTargets () {
		for(int loop = 0; loop < kenoBallLibrary.Length; loop++) {
			kenoBallLibrary[loop].dealt = false;
		}

		// selectNumbers indices line up with library indices, so the player's own marks are never
		// picked as targets.
		for (int loop = 0; loop < GlobalVar.selectNumbers.Length; loop++) {
			if(GlobalVar.selectNumbers[loop]) {
				kenoBallLibrary[loop].dealt = true;
			}
		}
	
		int rand;
		if(!feverTesting) {
			randNums = new KenoBallData[3];
			
			for(int loop = 0; loop < randNums.Length; loop++) {
				
				rand = UnityEngine.Random.Range(0, kenoBallLibrary.Length);
				
				if(kenoBallLibrary[rand].dealt == false) {
					kenoBallLibrary[rand].dealt = true;
					randNums[loop] = kenoBallLibrary[rand];
				} else {
					// A taken entry steps loop back by one, so the same slot is drawn again; the
					// range needs at least three unmarked entries for this to finish.
					loop--;
				}
			}
		}

		if(feverTesting) {
			randNums = new KenoBallData[3];
			
			for(int loop = 0; loop < randNums.Length; loop++) {
				
				// Limited to the first ten library entries.
				rand = UnityEngine.Random.Range(0, 10);
				
				if(kenoBallLibrary[rand].dealt == false) {
					kenoBallLibrary[rand].dealt = true;
					randNums[loop] = kenoBallLibrary[rand];
				} else {
					loop--;
				}
			}
		}

		// Runs after one of the branches above and overwrites randNums, while their picks stay
		// marked dealt. Slot 0 is set to entry 40 without checking or setting its dealt flag.
		if(bonusTesting) {
			randNums = new KenoBallData[3];

			randNums[0] = kenoBallLibrary[40];
			
			for(int loop = 1; loop < randNums.Length; loop++) {
				
				rand = UnityEngine.Random.Range(0, 10);
				
				if(kenoBallLibrary[rand].dealt == false) {
					kenoBallLibrary[rand].dealt = true;
					randNums[loop] = kenoBallLibrary[rand];
				} else {
					loop--;
				}
			}
		}
	}

	public void LadyBugResults() {
		switch(GlobalVar.bonusCount) {
		case 0: case 1: break;
		case 2:
			// When bonusCount is 2 and there is a current win, feverPause is set; counts 0, 1 and
			// 3 do nothing here.
			if(MainGame.currentWin > 0) {
				GlobalVar.feverPause = true;
			}
			break;
		case 3:break;
		}
	}
}
