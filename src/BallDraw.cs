/*
 * Runs one keno round as a timed sequence. Update polls the play triggers and asks MainGame for a
 * draw, and Drop picks the normal or fever coroutine. That coroutine clears the balls, fills
 * ballDraw with 20 distinct library entries, raises startTiles and startFly, and calls
 * CheckResults. playAgain gates the rounds: Drop clears it and each coroutine sets it only after
 * CheckResults, so no trigger in Update fires while a draw is under way.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class BallDraw : MonoBehaviour {

	[Header ("Script References")]
	public LadybugController lbc;
	public Results re;
	public EvaluateSelections eval;
	public FeverGame fever;
	public MaxBetButton max;

	[Header ("Object Reference")]
	public GameObject chuteOpen, gameOver;
	public GameObject quickClear, autoPlay;
	public GameObject messages;

	[Header ("Initial 80 Numbers")]
	public KenoBallData[] kenoBallLibrary;

	[Header ("20 Ball Draw Numbers/Objects")]
	public KenoBallData[] ballDraw;
	public Animator[] KenoBalls;

	[Header ("Timer Booleans")]
	public bool ready;
	public bool startTiles;
	public bool startFly;
	public bool playAgain;
	
	[Header ("Other Variables")]
	public int chuteActivate;
	public bool testing;

	void Start () {
		chuteOpen.SetActive(false);
		gameOver.SetActive(false);
		quickClear.SetActive(true);
		autoPlay.SetActive(false);
		messages.SetActive(true);
	}

	void Update () {
		// Draws need at least two selected numbers.
		if (GlobalVar.selectCounter >= 2) {
			if(Input.GetKeyDown(KeyCode.Space) && playAgain && !GlobalVar.feverMode && !GlobalVar.autoPlay && !GlobalVar.bonusSpin) {
				MainGame.the.BallDraw();

			}
			if (PlayButton.playPressed && playAgain && !GlobalVar.feverMode && !GlobalVar.autoPlay && !GlobalVar.bonusSpin) {
				// The press is consumed here, so one click starts one draw.
				PlayButton.playPressed = false;
				MainGame.the.BallDraw();
			}
			if (GlobalVar.autoPlay && playAgain && !GlobalVar.feverPause && !GlobalVar.bonusSpin){
				MainGame.the.BallDraw();
			}
			if (GlobalVar.feverMode && GlobalVar.feverStop && playAgain && !GlobalVar.feverPause) {
				MainGame.the.BallDraw();
			}
			if (max.betMax && playAgain && !GlobalVar.feverPause && !GlobalVar.bonusSpin) {
				MainGame.the.BallDraw();
				max.betMax = false;
			}
		}
		// While resetBalls stays set, the ladybug is kept grounded with its counter at 3; Drop
		// clears the flag.
		if (GlobalVar.resetBalls) {
			lbc.fly = false;
			GlobalVar.ladybugCounter = 3;
		}
	}

	public void Drop () {

		playAgain = false;
		GlobalVar.resetBalls = false;
		GlobalVar.displayBadge = false;
		GlobalVar.badgeMulti = 0;
		startTiles = false;
		chuteActivate++;

		SoundsManager.the.playSound.Play();

		if (GlobalVar.feverMode == false) {
			StartCoroutine("StartKenoGame"); //if NOT fever mode, run normally with no dupes
		}
		else {
			StartCoroutine("StartFeverGames");

		}
	}

	IEnumerator StartKenoGame () {

		MainGame.the.gameState = MainGame.STATE_BALL_DROP;
		
		GlobalVar.quickAdd = true;
		BallClear();
		messages.SetActive(false);
		fever.gameState = FeverGame.STATE_IDLE;
		GlobalVar.coinWin = 0;
		lbc.fly = false;
		GlobalVar.ladybugCounter = 3;
		GlobalVar.bonusCount = 0;

		// The waits are fixed, so CheckResults runs about 2.1 s after the drop (0.1 + 0.6 + 0.5 +
		// 0.7 + 0.2).
		yield return new WaitForSeconds(0.1f);
		quickClear.SetActive(false);
		autoPlay.SetActive(true);
		gameOver.SetActive(false);

		yield return new WaitForSeconds(0.6f);
		chuteOpen.SetActive (false);

		ready = true;

		SoundsManager.the.ballDraw.Play();

		PopulateNumbers();

		yield return new WaitForSeconds(0.5f);
		startTiles = true;
		startFly = true;

		yield return new WaitForSeconds(0.7f);
		gameOver.SetActive(true);
		messages.SetActive(true);

		yield return new WaitForSeconds(0.2f);
		MainGame.the.CheckResults();

		// In autoplay the quick-clear and autoplay objects are left as they are.
		playAgain = true;
		if (!GlobalVar.autoPlay) {
			quickClear.SetActive(true);
			autoPlay.SetActive(false);
		}

		MainGame.the.gameState = MainGame.STATE_SHOW_RESULTS;
		GlobalVar.quickAdd = false;
	}

	/// <summary>
	/// Fever variant: it counts the round on feverTextOne and feverCounter and skips the message
	/// panel, the button swap and the game-state changes. It zeroes curFeverWin just before
	/// CheckResults, about 1.9 s after the drop.
	/// </summary>
	IEnumerator StartFeverGames () {

		GlobalVar.quickAdd = true;
		BallClear();

		GlobalVar.feverTextOne ++;
		GlobalVar.feverCounter --;
		lbc.fly = false;
		GlobalVar.ladybugCounter = 3;
		GlobalVar.bonusCount = 0;
		yield return new WaitForSeconds(0.1f);

		gameOver.SetActive(false);

		yield return new WaitForSeconds(0.6f);
		chuteOpen.SetActive (false);

		ready = true;

		SoundsManager.the.ballDraw.Play();

		PopulateNumbers();

		yield return new WaitForSeconds(0.5f);
		startTiles = true;
		startFly = true;

		yield return new WaitForSeconds(0.7f);
		gameOver.SetActive(true);
		GlobalVar.curFeverWin = 0;
		MainGame.the.CheckResults();

		playAgain = true;
		GlobalVar.quickAdd = false;
	}

	/// <summary>
	/// Selections are cleared only when resetSelectCounter is set; ballDraw is emptied afterwards
	/// by Reset.
	/// </summary>
	public void ResetGame() {
		
		if (GlobalVar.resetSelectCounter) {
			for (int i = 0; i < GlobalVar.selectNumbers.Length; i++) {
				GlobalVar.selectNumbers[i] = false;
			}
			GlobalVar.selectCounter = 0;
		}
		eval.Evaluate();
		GlobalVar.ladybugCounter = 3;
		lbc.fly = false;
		StartCoroutine("Reset");

	}

	IEnumerator Reset() {

		// For these 0.02 s ballDraw still holds the previous draw.
		yield return new WaitForSeconds(0.02f);

		ballDraw = new KenoBallData[0];
		GlobalVar.resetSelectCounter = false;

	}

	public void PopulateNumbers () {

		if (testing == false) {

			// Clearing dealt first matters, because flags left from the last draw would count
			// those balls as taken.
			for (int j = 0; j < kenoBallLibrary.Length; j++) {
				kenoBallLibrary[j].dealt = false;
			}
			ballDraw = new KenoBallData[20];
		
			// A random index that is already dealt steps i back to retry, so the loop ends only
			// once 20 distinct entries are found, which needs at least 20 in the library.
			for (int i = 0; i < ballDraw.Length; i+=1) {
				
				int rand = UnityEngine.Random.Range (0,kenoBallLibrary.Length);
		
				if ( ! kenoBallLibrary[rand].dealt ) {
					kenoBallLibrary[rand].dealt = true;
					ballDraw[i] = kenoBallLibrary[rand];
				}
				else {
					i -= 1;
				}
			}
		}

		if (testing) {

			for (int j = 0; j < kenoBallLibrary.Length; j++) {
				kenoBallLibrary[j].dealt = false;
			}
			ballDraw = new KenoBallData[20];
		
			for (int i = 0; i < ballDraw.Length; i+=1) {
				
				// Int Range excludes its upper bound, so only indexes 0 to 19 are drawn and the
				// result is the first 20 library entries in random order.
				int rand = UnityEngine.Random.Range (0,20);
		
				if ( ! kenoBallLibrary[rand].dealt ) {
					kenoBallLibrary[rand].dealt = true;
					ballDraw[i] = kenoBallLibrary[rand];
				}
				else {
					i -= 1;
				}
			}

		}

	}

	void BallClear () {

		// Coming from Drop, chuteActivate is already at least 1, so the chute opens on each drop;
		// clamping to 1 stops the count from growing.
		if (chuteActivate >= 1) {
			chuteOpen.SetActive(true);

			chuteActivate = 1;
		}

		// Clears Drop on all 20 ball animators, indexes 0 to 19.
		KenoBalls[9].SetBool("Drop", false);
		KenoBalls[10].SetBool("Drop", false);
		KenoBalls[8].SetBool("Drop", false);
		KenoBalls[11].SetBool("Drop", false);
		KenoBalls[7].SetBool("Drop", false);
		KenoBalls[12].SetBool("Drop", false);
		KenoBalls[6].SetBool("Drop", false);
		KenoBalls[13].SetBool("Drop", false);
		KenoBalls[5].SetBool("Drop", false);
		KenoBalls[14].SetBool("Drop", false);
		KenoBalls[4].SetBool("Drop", false);
		KenoBalls[15].SetBool("Drop", false);
		KenoBalls[3].SetBool("Drop", false);
		KenoBalls[16].SetBool("Drop", false);
		KenoBalls[2].SetBool("Drop", false);
		KenoBalls[17].SetBool("Drop", false);
		KenoBalls[1].SetBool("Drop", false);
		KenoBalls[18].SetBool("Drop", false);
		KenoBalls[0].SetBool("Drop", false);
		KenoBalls[19].SetBool("Drop", false);

	}

}
