using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns rain drops while fever plays exist, until fever reaches STATE_FINISHED.
/// </summary>
public class RainFall : MonoBehaviour {

	public FeverGame fever;
	public GameObject rain;

	[Header("X Spawn Range")]
	public float xMin;
	public float xMax;

	[Header("Y Spawn Range")]
	public float yMin1;
	public float yMax1;
	public float yMax2;

	public float theCountdown = 1f;

	public bool startRain;
	
	public void Update () {

		if (GlobalVar.feverCounter > 0) {
			startRain = true;
		}

		if (startRain) {
			// After the countdown expires, the vertical spawn range widens to yMax2 for the rest
			// of the rain.
			theCountdown -= Time.deltaTime;
			// Spawns one drop per frame, so the drop count scales with frame rate.
			Spawn ();

			if (theCountdown < 0) {
				yMax1 = yMax2;
			}
		}

		// The coroutine is restarted each frame in this state.
		if (fever.gameState == FeverGame.STATE_FINISHED) {
			StartCoroutine ("ResetRain");
		}
	}

	IEnumerator ResetRain () {
		yield return new WaitForSeconds (1.5f);
		startRain = false;
	}

	void Spawn () {

		Vector2 spawn = new Vector2 (Random.Range (xMin, xMax), Random.Range (yMin1, yMax1));
		Instantiate (rain, spawn, transform.rotation);
	}
}
