/*
 * Plays a coin-win bonus animation. While ready is set, Update holds the game in STATE_BONUS,
 * shows and spins the coin effect and starts Scale. Scale plays the win sounds, grows the object
 * to maxSize, settles the rotation, then clears ready and moves the game to STATE_SHOW_RESULTS.
 * Once ready is false, Update hides everything, resets the counters and stops Scale.
 */
using UnityEngine;
using System.Collections;

public class CoinFall : MonoBehaviour {

	public GameObject coinFall;
	public GameObject text;

	public bool ready;

	public int sequence;
	public int playSounds;

	public float maxSize;
	public float growFactor;
	public float waitTime;
	public float speed;
	
	void Start () {
		ready = false;
	}
	
	void Update () {

		if (ready) {
			MainGame.the.gameState = MainGame.STATE_BONUS;
			coinFall.SetActive (true);
			transform.Rotate (Vector3.forward * Time.deltaTime * speed);
			// Scale sets playSounds before its first wait, so only one run starts while ready.
			if (playSounds == 0) {
				StartCoroutine ("Scale");
			}
		} else {
			coinFall.SetActive (false);
			text.SetActive (false);
			sequence = 0;
			playSounds = 0;
			StopCoroutine ("Scale");
		}
	}

	IEnumerator Scale () {

		if (playSounds == 0) {
			SoundsManager.the.winChime.Play ();
			SoundsManager.the.congrats.Play ();
			playSounds = 1;
		}

		if (sequence == 0) {
			speed = -200;
		}

		text.SetActive (true);
		yield return new WaitForSeconds (waitTime);

		// Growth depends on elapsed time, not frame count: with growFactor 2 the scale rises about
		// 2 units per second until x passes maxSize.
		while (maxSize > transform.localScale.x) {
			transform.localScale += new Vector3 (1, 1, 1) * Time.deltaTime * growFactor;
			yield return null;
		}

		if (transform.localScale.x > 1) {
			transform.localScale = new Vector3 (1, 1, 1);
		}

		yield return new WaitForSeconds (2f);

		// Spinning stops only if the angle lies above 0 and at most 5 degrees at this point;
		// otherwise speed is left as it was.
		if (transform.eulerAngles.z > 0) {
			if (transform.eulerAngles.z <= 5) {
				sequence = 1;
				transform.eulerAngles = new Vector3 (0, 0, 0);
				speed = 0;
			}
		}

		yield return new WaitForSeconds (0.5f);

		// X and y return to 0, so the next run grows from nothing.
		transform.localScale = new Vector3 (0, 0, 1);
		ready = false;
		MainGame.the.gameState = MainGame.STATE_SHOW_RESULTS;
	}
}
