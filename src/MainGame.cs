/*
 * Holds the round's money and flow: static bet, credit and win values, with callbacks that push
 * them to displays, and one instance reached through the static field the, whose gameState
 * ResetGame returns to idle. BallDraw charges the bet, starts the draw and applies the paytable
 * multiplier. ChangeBet and ChangeCredit first leave show results through ResetGame and then act
 * only when idle. Update credits jackpot and meter wins flagged in GlobalVar and spawns a
 * moving-credit object once per draw.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

public class MainGame : MonoBehaviour {
	public static MainGame the;

	[Header("Scripts")]
	public BallDraw draw;

	public static byte STATE_IDLE = 0;
	public static byte STATE_BALL_DROP = 1;
	public static byte STATE_SHOW_RESULTS = 2;
	public static byte STATE_DENOM_SELECT = 3;
	public static byte STATE_AUTO_PLAY = 4;
	public static byte STATE_HELP = 5;
	public static byte STATE_QUICK = 6;
	public static byte STATE_BONUS = 7;
	
	/// <summary>
	/// These statics keep their values across scene loads, including the Config reload below;
	/// playerCredit starts at 100 only once per run.
	/// </summary>
	public static float currentWin;

	[Header("Bet amount")]
	public static float playerBet;
	public static float playerCredit = 100;
	public static float betLevel;

	[Header("Bet settings")]
	public static float betIncrement;
	public static float minBet;
	public static float maxBet;

	[HideInInspector]
	public byte gameState = STATE_IDLE;

	public delegate void BetUpdatedCallback(float newValue);
	public delegate void CreditUpdatedCallback(float newValue);
	public delegate void WinAmountUpdatedCallback(float newValue);
	public static BetUpdatedCallback BetUpdated;
	public static CreditUpdatedCallback CreditUpdated;
	public static WinAmountUpdatedCallback WinAmountUpdated;

	[Header("Info panel")]
	public GameObject infoPanelObj;

	public static bool playSound;

	public GameObject movingCred;
	public int counter;
	
	void Start () {
		the = this;
		
		// Listeners hear betLevel before it is set from Config below, so they get the earlier
		// value, which is 0 unless something set it before.
		if (BetUpdated != null)
			BetUpdated(betLevel);

		if (CreditUpdated != null)
			CreditUpdated(playerCredit);

		betLevel = Config.startingBetLevel;
		playerBet = GlobalVar.curDenom * betLevel;
		playSound = false;
	}

	public void Update() {
		// Display runs each frame, so the bet label keeps up with betLevel wherever it changes.
		Display ();
		if(gameState == STATE_DENOM_SELECT) {
			betLevel = Config.startingBetLevel;
			playerBet = GlobalVar.curDenom * betLevel;
		}

		// Reset game if user pressed left control, left shift and a
		if( Input.GetKey(KeyCode.LeftControl) && Input.GetKey(KeyCode.LeftShift) && Input.GetKey(KeyCode.A) )
			SceneManager. LoadScene( "Config" );

		// A collected jackpot, Iris or Daisy win goes into the credit, not only onto its label.
		if(GlobalVar.addCreditWin) {
			playerCredit += CreditMeter.total;
			GlobalVar.addCreditWin = false;
		}
		if(GlobalVar.wonIrisCredit) {
			playerCredit += IrisMeter.startingVal;
			GlobalVar.wonIrisCredit = false;
		}
		if(GlobalVar.wonDaisyCredit) {
			playerCredit += DaisyMeter.startingVal;
			GlobalVar.wonDaisyCredit = false;
		}

		// counter stays 1 until the next BallDraw, so one moving-credit object is spawned per
		// winning draw.
		if(currentWin > 0 && counter == 0 && !GlobalVar.bonusSpin) {
			Vector2 spawnPos = new Vector2 (5.68f, -3.95f);
			Instantiate (movingCred, spawnPos, transform.rotation);
			counter = 1;
		}
	}

	public void ChangeBet(int direction)
	{
		if (gameState == STATE_SHOW_RESULTS)
			ResetGame ();

		// Only change bet if game in idle state
		if (gameState != STATE_IDLE)
			return;
			
		// Modify bet level and player bet amount accordingly
		betLevel += betIncrement * direction;
		// With betIncrement 1, curDenom 0.25 and direction 1, betLevel rises by 1 and playerBet by
		// 0.25. The clamps below hold betLevel between minBet and maxBet, but they only floor
		// playerBet at minBet.
		playerBet += (betIncrement * direction) * GlobalVar.curDenom;
		
		// Set minimum bet
		if (playerBet < minBet)
			playerBet = minBet;

		// Check bet ceiling and floor boundaries
		if (betLevel > maxBet)
			betLevel = maxBet;
			
		if (betLevel < minBet)
			betLevel = minBet;

		if (BetUpdated != null)
		{
			Invoke("Display", 0.1f);
		}
	}

	public void Display()
	{	
		BetUpdated(betLevel);
	}
	
	public void ChangeCredit(float amount)
	{
		if (gameState == STATE_SHOW_RESULTS)
			ResetGame ();
			
		// Only change credit if game in idle state
		if (gameState != STATE_IDLE)
			return;
		
		// Adjust credit (amount can be positive or negative)
		playerCredit += amount;
		
		// Update credit display
		if (CreditUpdated != null)
			CreditUpdated(playerCredit);
	}
	
	public void ResetGame() {	
		// Any other state, such as ball drop, is left as it is.
		if (gameState != STATE_SHOW_RESULTS && gameState != STATE_HELP)
			return;

		// Change game state
		gameState = STATE_IDLE;

		Paytable.the.ResetWins ();
		
		// In fever mode, currentWin is kept across rounds.
		if(!GlobalVar.feverMode)
			currentWin = 0;
	}

	public void BallDraw() {
		// If in the show results state, reset win variables and return to idle
		if (gameState == STATE_SHOW_RESULTS) {
			ResetGame ();
		}
		
		// If in idle state, begin game
		if (gameState == STATE_IDLE) {
			// Fever rounds draw without charging the bet and without calling CheckResults here.
			if (GlobalVar.feverMode == false) {
				if (ChargeCreditForBet ()) {
					draw.Drop ();
					CheckResults ();
				}
			} else {
				draw.Drop ();
			}
		}

		counter = 0;
	}

	bool ChargeCreditForBet()
	{
		if (playerCredit >= playerBet)
		{
			playerCredit -= playerBet;
		
			// Update credit
			if( CreditUpdated != null )
				CreditUpdated(playerCredit);
			
			return true;
		}
		else
		{
			return false;
		}
	}

	public void CheckResults()
	{
		if (GlobalVar.feverMode == false) {
			int winMultiplier = Paytable.the.GetCurrentWinMultiplier ();
			if (winMultiplier > 0) {
				playSound = true;
				// A bet of 2 with multiplier 5 gives currentWin 10, which is added to credit now;
				// the credit display is told 0.1 s later by CreditUpdate.
				currentWin = playerBet * winMultiplier;
				playerCredit += currentWin;

				StartCoroutine ("CreditUpdate");
			}
		}
		if (GlobalVar.feverMode == true) {
			int winMultiplier = Paytable.the.GetCurrentWinMultiplier ();
			if (winMultiplier > 0) {
				playSound = true;
				// In fever mode credit is untouched: feverWin adds up every win, and curFeverWin
				// keeps only the latest one.
				GlobalVar.feverWin += playerBet * winMultiplier;
				GlobalVar.curFeverWin = playerBet * winMultiplier;
				if (CreditUpdated != null)
					CreditUpdated (playerCredit);
			}
		}
		if (playSound == true)
			StartCoroutine ("Sounds");
	}

	IEnumerator CreditUpdate () {
		yield return new WaitForSeconds (0.1f);
		if (CreditUpdated != null)
			CreditUpdated (playerCredit);
	}

	IEnumerator Sounds () {
		// Cleared before the wait so a later CheckResults can start the chime again; it plays only
		// outside a bonus spin and with bonusCount at 3.
		playSound = false;
		yield return new WaitForSeconds (0.2f);
		if(GlobalVar.bonusSpin == false && GlobalVar.bonusCount == 3) {
			SoundsManager.the.winChime.loop = false;
			SoundsManager.the.winChime.Play ();
		}
	}

	public void OpenInfoPanel(bool on)
	{
		infoPanelObj.SetActive(on);
	}
}
