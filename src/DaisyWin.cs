/*
 * Runs the daisy bonus. A target between 10 and 30 is drawn, and once DaisyMeter.countUp reaches
 * it the bonus art, sounds and click collider turn on, the game enters the bonus state and
 * confetti spawns at random points. A click sets the static collect flag, which hides everything
 * and returns to the results state; half a second later ResetConfetti clears the flag and ready
 * draws a new target.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Random = UnityEngine.Random;
using UnityEngine;

public class DaisyWin : MonoBehaviour {

	[Header("Daisy Assets")]
	public GameObject daisyAssets;
	
	public GameObject[] confetti;
	public BoxCollider2D coll;

	public int counter;
	[Header("X Spawn Range")]
	public float xMin;
	public float xMax;

	[Header("Y Spawn Range")]
	public float yMin1;
	public float yMax1;
	public float yMax2;

	[Header("Other Variables")]
	public float randNumb;
	public bool ready;
	public static bool collect;

	[Header("Sounds")]
	public AudioSource congrats;
	public AudioSource music;

	[Space(3)]
	public float theCountdown = 1;
	
	void Start () {

		collect = false;
		daisyAssets.SetActive(false);
		coll.enabled = false;
		ready = true;

	}

	void Update () {

		if (ready) {
			ready = false;
			randNumb = Random.Range(10f, 30f);
			// Rounds to two decimals, so 17.4382 becomes 17.44.
			randNumb = Mathf.Round(randNumb * 100f) / 100f;
		}

		if (DaisyMeter.countUp >= randNumb) {
			
			congrats.enabled = true;
			music.enabled = true;
        	daisyAssets.SetActive(true);
			coll.enabled = true;
        	
			MainGame.the.gameState = MainGame.STATE_BONUS;
			
			// Confetti spawns every frame for the first second. After that the refill to 2 gives
			// 2-second bursts with 1-second gaps for as long as the bonus waits.
			theCountdown -= Time.deltaTime;
			if (theCountdown > 0 && collect == false) {
				Spawn();
			}

			if (counter == 1) {
				yMax1 = yMax2;
			}

			// Queued once, so the countdown is refilled once, a second after it runs out.
			if (theCountdown < 0 && !IsInvoking ("ResetCounter")) {
				Invoke ("ResetCounter", 1);
			}

		}

		if (collect == true) {
			daisyAssets.SetActive(false);
			coll.enabled = false;
			GlobalVar.clear = true;
			theCountdown = 0;
			// Results state is set every frame while collect holds, as in IrisWin, so the bonus
			// state set above cannot win the same frame.
			MainGame.the.gameState = MainGame.STATE_SHOW_RESULTS;
			
			Invoke ("ResetConfetti", 0.5f);

			congrats.enabled = false;
			music.enabled = false;
			
		}

	}

	IEnumerator Sounds () {

		SoundsManager.the.winChime.Play();
		
		yield return new WaitForSeconds(0.3f);
	
		SoundsManager.the.winChime.Play();
	}

	/// <summary>
	/// Collects the bonus on click; the chime plays twice, 0.3 s apart.
	/// </summary>
	void OnMouseDown () {

		MainGame.the.gameState = MainGame.STATE_SHOW_RESULTS;
		
		collect = true;
		GlobalVar.wonDaisy = true;

		GlobalVar.wonDaisyCredit = true;

		StartCoroutine ("Sounds");
	}

	void Spawn () {
		
		Vector2 randVec = new Vector2 (Random.Range (xMin, xMax), (Random.Range (yMin1, yMax1)));
		GameObject randConfetti = confetti[Random.Range (0, confetti.Length)];
		
		Instantiate (randConfetti, randVec, transform.rotation);
	
	}

	void ResetCounter () {
		theCountdown = 2;
	}

	void ResetConfetti () {

		GlobalVar.clear = false;
		collect = false;
		ready = true;
	}

}
