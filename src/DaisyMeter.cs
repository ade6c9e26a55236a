using UnityEngine;
using System.Collections;

/// <summary>
/// Side meter that starts at 10 and grows by a tenth of each bet.
/// </summary>
public class DaisyMeter : MonoBehaviour {

	TextMesh daisyText;

	public static float startingVal;
	public static float countUp;

	public static bool ready;
	public static int counter;

	void Start () {
		daisyText = GetComponent<TextMesh> ();
		startingVal = 10;
		countUp = startingVal;
	}
	
	void Update () {

		// countUp eases toward startingVal by one per second and never exceeds it; the text shows
		// startingVal itself.
		if (countUp < startingVal) {
			countUp += Time.deltaTime;
			if (countUp > startingVal) {
				countUp = startingVal;
			}
		} else if (countUp > startingVal) {
			countUp = startingVal;
		}

		daisyText.text = startingVal.ToString ("#,0.00");
	
		Add ();

		if (DaisyWin.collect) {
			// Scheduled every frame while DaisyWin.collect holds, so the reset to 10 may run
			// several times. The meter and its count start over as DaisyWin picks its next target,
			// 0.5 s after the collect, so the collected value cannot set the bonus off again.
			Invoke ("Subtract", 0.5f);
		}
	}

	void Add () {
		if (Input.GetKeyDown (KeyCode.Space) || ready) {
			// For example, a bet of 5 adds 0.5 to the meter.
			startingVal += MainGame.playerBet * 0.1f;
			ready = false;
		}

		// During autoplay this adds once per round, as its draw starts, with counter blocking
		// repeats until Reset clears it after the draw.
		if (GlobalVar.autoPlay && counter == 0 && MainGame.the.gameState == MainGame.STATE_BALL_DROP) {
			ready = true;
			counter = 1;
			StartCoroutine ("Reset");
		}
	}

	void Subtract () {
		startingVal = 10;
		countUp = startingVal;
	}

	IEnumerator Reset () {
		yield return new WaitForSeconds (0.2f);
		while (MainGame.the.gameState == MainGame.STATE_BALL_DROP)
			yield return null;
		counter = 0;
	}
}
