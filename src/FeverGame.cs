/*
 * Runs the fever bonus as a state machine held in gameState. Update watches shared GlobalVar
 * values: three bonuses start fever and add to feverCounter, Space or the play button enters
 * STATE_PLAY while fever remains, and a spent feverCounter starts Finish, which leads to
 * STATE_RESULTS. States runs every frame and applies the current state's visuals. The counter
 * field tracks the run (0 idle, 1 active, 2 finishing), and soundCount keeps the intro sounds to
 * one play per fever.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FeverGame : MonoBehaviour {

	/// <summary>
	/// Starts at STATE_IDLE; other components read it, such as the rain spawner that watches for
	/// STATE_FINISHED.
	/// </summary>
	[HideInInspector] public byte gameState = STATE_IDLE;
	public static byte STATE_IDLE = 0;
	public static byte STATE_START = 1;
	public static byte STATE_PLAY = 2;
	public static byte STATE_RESULTS = 3;
	public static byte STATE_FINISHED = 4;
	public static byte STATE_PAUSE = 5;

	public GameObject feverBG;
	public GameObject feverTopBG;
	public GameObject feverMess;
	public GameObject mainMess;

	public GameObject feverMeter1;
	public GameObject feverMeter2;
	public GameObject feverMeter3;
	public GameObject feverMeterBG;
	public GameObject movingMeter;

	public GameObject meterCover;

	public MeshRenderer feverVal;
	public MeshRenderer winVal;

	public int counter;

	public bool addWin;

	public int soundCount;

	void Update () {

		States ();

		if (GlobalVar.feverCounter < 0) {
			GlobalVar.feverCounter = 0;
		}

		// Each trigger adds 10 to feverCounter and feverTextTwo and resets bonusCount, so a second
		// trigger before the count runs out gives 20.
		if (GlobalVar.bonusCount == 3) {
			if (soundCount == 0) {
				SoundsManager.the.thunder.Play ();
				SoundsManager.the.feverMusic.loop = true;
				SoundsManager.the.feverMusic.Play ();
				soundCount = 1;
			}

			// Only a trigger with no fever running enters STATE_START; while counter is 1 or 2 a
			// trigger only adds to the count.
			if (counter == 0) {
				counter++;
				gameState = STATE_START;
			}
			GlobalVar.feverCounter += 10;
			GlobalVar.feverTextTwo += 10;
			GlobalVar.bonusCount = 0;
		}

		// Space and the play button act the same: both need feverCounter above zero, and both zero
		// currentWin on entering play.
		if (GlobalVar.feverCounter > 0 && Input.GetKeyDown(KeyCode.Space)) {
			gameState = STATE_PLAY;
			GlobalVar.feverMode = true;
			GlobalVar.feverStop = true;
			MainGame.currentWin = 0;
		}

		if (GlobalVar.feverCounter > 0 && PlayButton.playPressed) {
			PlayButton.playPressed = false;
			gameState = STATE_PLAY;
			GlobalVar.feverMode = true;
			GlobalVar.feverStop = true;
			MainGame.currentWin = 0;
		}

		// counter 1 lets Finish start once; setting it to 2 blocks repeats until STATE_IDLE resets
		// counter to 0.
		if (GlobalVar.feverCounter <= 0 && counter == 1) {
			GlobalVar.feverStop = false;
			counter = 2;
			StartCoroutine ("Finish");
		}
	}

	/// <summary>
	/// Waits 1.9 s, ends fever mode and shows the moving meter, then after 1.2 s more moves to
	/// STATE_RESULTS and clears soundCount so the next fever plays its intro sounds again.
	/// </summary>
	IEnumerator Finish () {
		yield return new WaitForSeconds (1.9f);
		GlobalVar.feverMode = false;
		movingMeter.SetActive (true);
		yield return new WaitForSeconds (1.2f);
		SoundsManager.the.rainStop.Play ();
		gameState = STATE_RESULTS;
		soundCount = 0;
	}

	public void States () {
		// Every frame spent in STATE_IDLE resets the fever counters and winnings and hides all
		// fever visuals.
		if (gameState == STATE_IDLE) {
			counter = 0;
			GlobalVar.feverCounter = 0;
			GlobalVar.feverTextOne = 0;
			GlobalVar.feverTextTwo = 0;
			winVal.enabled = true;
			feverVal.enabled = false;
			GlobalVar.feverWin = 0;
			feverTopBG.SetActive (false);
			feverBG.SetActive (false);
			feverMess.SetActive (false);
			meterCover.SetActive (false);
			feverMeter1.SetActive (false);
			feverMeter2.SetActive (false);
			feverMeter3.SetActive (false);
			feverMeterBG.SetActive (false);
			StopCoroutine ("Finish");
		}

		if (gameState == STATE_START) {
			// Called on every frame in STATE_START, so each frame begins another Starting run
			// until STATE_PLAY stops them.
			StartCoroutine ("Starting");
		}

		if (gameState == STATE_PLAY) {
			StopCoroutine ("Starting");
			feverTopBG.SetActive (true);
			feverBG.SetActive (true);
			feverMess.SetActive (false);
			feverMeter1.SetActive (false);
			feverMeter2.SetActive (true);
			feverMeterBG.SetActive (true);
			winVal.enabled = false;
			feverVal.enabled = true;
		}

		//show results
		if (gameState == STATE_RESULTS) {
			meterCover.SetActive (false);
			// Copies the fever winnings into feverTotal on every frame while results are shown.
			GlobalVar.feverTotal = GlobalVar.feverWin;
		}

		if (gameState == STATE_FINISHED) {
			SoundsManager.the.feverMusic.loop = false;
			feverTopBG.SetActive (false);
			feverBG.SetActive (false);
			feverMess.SetActive (false);
			feverMeter2.SetActive (false);
			feverMeter3.SetActive (true);
			feverMeterBG.SetActive (true);
			movingMeter.SetActive (false);
			StopCoroutine ("Finish");
		}
	}

	/// <summary>
	/// After 0.3 s shows the fever intro and sets counter to 1, which arms the Finish check in
	/// Update.
	/// </summary>
	IEnumerator Starting () {
		mainMess.SetActive (false);
		yield return new WaitForSeconds (0.3f);
		counter = 1;
		feverTopBG.SetActive (true);
		feverBG.SetActive (true);
		feverMess.SetActive (true);
		meterCover.SetActive (true);
		feverMeter1.SetActive (true);
		feverMeterBG.SetActive (true);
	}
}
