/*
 * Sets the bet to MainGame.maxBet everywhere at once, on press or on the M key, and plays its
 * sound. It also gives playerBet in money: for example, a max of 10 at 0.25 gives 2.5.
 */
using UnityEngine;

public class MaxBetButton : MonoBehaviour {
	public BetZone betZone;
	public HelpBetZone[] helpBetZone;

	public bool betMax;
	
	// Update is called once per frame
	void Update () {
		// The key works only when the game is idle or showing results.
		if (Input.GetKeyDown (KeyCode.M) && MainGame.the.gameState == MainGame.STATE_IDLE
		    || Input.GetKeyDown (KeyCode.M) && MainGame.the.gameState == MainGame.STATE_SHOW_RESULTS) {
			PressAction();
			betMax = true;
		}
	}

	public void PressAction () {
		SoundsManager.the.betMaxButton.Play ();
		MainGame.betLevel = MainGame.maxBet;
		MainGame.playerBet = MainGame.maxBet * GlobalVar.curDenom;
		betZone.betValue = MainGame.maxBet;
		for (int i = 0; i < helpBetZone.Length; i++) {
			helpBetZone[i].betValue = MainGame.maxBet;
		}
	}
}
