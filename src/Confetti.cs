/*
 * Drives the jackpot celebration. While a jackpot is won at a bet of at least Config.jackpotBet,
 * Update enables the jackpot assets, collider and audio, holds STATE_BONUS and spawns random
 * confetti during the countdown. A click sets collect and flags credits and winnings to be added.
 * The collect branch then hides the assets, raises GlobalVar.clear so spawned pieces destroy
 * themselves, and moves the game to STATE_SHOW_RESULTS.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Confetti : MonoBehaviour {

	public GameObject[] confetti;
	public int counter;
	[SpaceAttribute (3)]
	public float theCountdown = 1f;

	[Header("X Spawn Range")]
	public float xMin;
	public float xMax;

	[Header("Y Spawn Range")]
	public float yMin1;
	public float yMax1;
	public float yMax2;

	[Header("Jackpot Assets")]
	public GameObject jackpotAssets;
	public static bool collect;
	public BoxCollider2D coll;
	public AudioSource congrats;
	public AudioSource music;

	void Start () {
		counter = 0;
		collect = false;
		jackpotAssets.SetActive (false);
		coll.enabled = false;
		congrats.enabled = false;
		music.enabled = false;
	}
	
	public void Update () {

		if (GlobalVar.wonJp && MainGame.betLevel >= Config.jackpotBet) {
			congrats.enabled = true;
			music.enabled = true;
			jackpotAssets.SetActive (true);
			coll.enabled = true;
			MainGame.the.gameState = MainGame.STATE_BONUS;
			theCountdown -= Time.deltaTime;

			// One piece spawns per frame while time remains, so the number of pieces grows with
			// frame rate.
			if (theCountdown > 0 && !collect) {
				Spawn ();
			}

			if (counter == 1) {
				yMax1 = yMax2;
			}

			// Queued once, so the countdown is refilled once, a second after it runs out.
			if (theCountdown < 0 && !IsInvoking ("ResetCounter")) {
				Invoke ("ResetCounter", 1f);
			}
		}

		if (collect) {
			jackpotAssets.SetActive (false);
			coll.enabled = false;
			GlobalVar.clear = true;
			theCountdown = 0;
			MainGame.the.gameState = MainGame.STATE_SHOW_RESULTS;
			// Queued on every frame while collect holds; the first run, 0.5 s later, clears
			// collect and GlobalVar.clear and so ends this branch.
			Invoke ("ResetConfetti", 0.5f);
			congrats.enabled = false;
			music.enabled = false;
		}
	}

	void OnMouseDown () {
		collect = true;
		GlobalVar.addCredits = true;
		GlobalVar.addCreditWin = true;
		GlobalVar.addWin = true;
		GlobalVar.wonJp = false;
		StartCoroutine ("Sounds");
	}

	void Spawn () {
		Vector2 spawn = new Vector2 (Random.Range (xMin, xMax), Random.Range (yMin1, yMax1));
		GameObject randConfetti = confetti [Random.Range (0, confetti.Length)];
		Instantiate (randConfetti, spawn, transform.rotation);
	}

	/// <summary>
	/// Refills to 2 s, so every burst after the first 1 s one lasts twice as long.
	/// </summary>
	void ResetCounter () {
		theCountdown = 2f;
	}

	void ResetConfetti () {
		GlobalVar.clear = false;
		collect = false;
	}

	IEnumerator Sounds () {
		SoundsManager.the.winChime.Play ();
		yield return new WaitForSeconds (0.3f);
		SoundsManager.the.winChime.Play ();
	}

}
