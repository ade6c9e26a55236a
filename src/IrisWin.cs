/*
 * Runs the iris bonus the same way as DaisyWin, but keyed to IrisMeter.countUp with a target drawn
 * between 30 and 100. Reaching it shows the iris art, turns on sounds and the click collider,
 * enters the bonus state and sprays confetti. A click sets collect, which hides the art and
 * returns to results; ResetConfetti clears it 0.5 s later and ready draws a new target.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Random = UnityEngine.Random;
using UnityEngine;

public class IrisWin : MonoBehaviour {

	[Header("Iris Assets")]
	public GameObject irisAssets;
	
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
		irisAssets.SetActive(false);
		coll.enabled = false;
		ready = true;

	}

	void Update () {

		if (ready) {
			ready = false;
			randNumb = Random.Range(30f, 100f);
			// Rounds to two decimals, so 64.127 becomes 64.13.
			randNumb = Mathf.Round(randNumb * 100f) / 100f;
		}

		if (IrisMeter.countUp >= randNumb) {
			
			congrats.enabled = true;
			music.enabled = true;
        	irisAssets.SetActive(true);
			coll.enabled = true;
        	
			MainGame.the.gameState = MainGame.STATE_BONUS;
			
			// After the first second, confetti comes in 2-second bursts with 1-second gaps while
			// the bonus waits to be clicked.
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
			irisAssets.SetActive(false);
			coll.enabled = false;
			GlobalVar.clear = true;
			theCountdown = 0;
			MainGame.the.gameState = MainGame.STATE_SHOW_RESULTS;

			Invoke ("ResetConfetti", 0.5f);

			congrats.enabled = false;
			music.enabled = false;
		}

	}

	void OnMouseDown () {

		// Sets the results state at once; the collect branch of Update then hides the art and
		// stops the sounds.
		MainGame.the.gameState = MainGame.STATE_SHOW_RESULTS;

		collect = true;
		GlobalVar.wonIris = true;

		GlobalVar.wonIrisCredit = true;

		StartCoroutine("Sounds");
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

	IEnumerator Sounds () {

		SoundsManager.the.winChime.Play();
		
		yield return new WaitForSeconds(0.3f);
	
		SoundsManager.the.winChime.Play();
	}

}
