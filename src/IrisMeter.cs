using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Meter whose displayed value grows by a tenth of the bet on each Space press or autoplay round;
/// IrisWin compares countUp against its target.
/// </summary>
public class IrisMeter : MonoBehaviour {

	private TextMesh irisText;
	public static float startingVal;
	public static float countUp;
	public static bool ready;
	public static int counter;
	
	void Start () {

		irisText = GetComponent<TextMesh>();
		startingVal = 30;
		countUp = startingVal;

	}

	void Update () {

		// countUp is pulled to startingVal each frame, rising by elapsed time when below and
		// snapping down when above.
		if (countUp < startingVal) {
			countUp += Time.deltaTime;
			if (countUp > startingVal) {
				countUp = startingVal;
			}
		}
		else if (countUp > startingVal) {
			countUp = startingVal;
		}

		irisText.text = startingVal.ToString("#,0.00");
		
		Add();
		
		if (IrisWin.collect) {
			// The meter and its count start over as IrisWin picks its next target, 0.5 s after the
			// collect, so the collected value cannot set the bonus off again.
			Invoke("Subtract", 0.5f);
		}
	}

	void Add () {

		if (Input.GetKeyDown(KeyCode.Space) || ready) {

			// e.g. a bet of 5 adds 0.5 to the meter.
			startingVal += MainGame.playerBet * 0.10f;
			ready = false;

		}

		// counter stops autoplay from adding again, as the round's draw starts, until Reset clears
		// it once the draw is over.
		if (GlobalVar.autoPlay && counter == 0 && MainGame.the.gameState == MainGame.STATE_BALL_DROP){

			ready = true;
			counter = 1;
			StartCoroutine("Reset");

		}

	}

	IEnumerator Reset() {

		yield return new WaitForSeconds(0.2f);
		while (MainGame.the.gameState == MainGame.STATE_BALL_DROP)
			yield return null;
		counter = 0;
	}

	void Subtract () {
		startingVal = 30;
		countUp = startingVal;
	}

}
