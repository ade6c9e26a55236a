/*
 * Steps the bet up or down while the button is held, repeating every 0.2 s. Each step goes to
 * MainGame, to this button's value, to the main bet zone and to every help bet zone.
 */
using UnityEngine;
using System.Collections;

public class HelpBetButton : MonoBehaviour {
	public float betValue;
	public static float newZone;
	public int betChangeDirection = 1;
	
	public bool click;

	public HelpBetZone[] betZone;

	public BetZone mainBetZone;
	
	// Use this for initialization
	void Start () {
		GlobalVar.resetBet = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (click) {
			// Click clears the flag, steps once, then sets the flag again after 0.2 s, so a held
			// press repeats about five times a second; mouse up or exit stops it by name.
			StartCoroutine ("Click");
		}
		if (GlobalVar.resetBet) {
			betValue = Config.startingBetLevel;
			GlobalVar.resetBet = false;
		}

	}
	
	public void PressAction ()
	{
		SoundsManager.the.help.Play ();
		
		if (betChangeDirection == 1) {
			MainGame.the.ChangeBet(betChangeDirection);
			betValue = betValue + MainGame.betIncrement;
			mainBetZone.betValue = mainBetZone.betValue + MainGame.betIncrement;
			for (int i = 0; i < betZone.Length; i++) {
				// Help zones step by one level, while the main zone and betValue move by
				// MainGame.betIncrement.
				betZone[i].betValue++;
			}
		}
		if (betChangeDirection == -1) {
			MainGame.the.ChangeBet(betChangeDirection);
			betValue = betValue - MainGame.betIncrement;
			mainBetZone.betValue = mainBetZone.betValue - MainGame.betIncrement;
			for (int i = 0; i < betZone.Length; i++) {
				betZone [i].betValue--;
			}
		}
	}
	
	IEnumerator Click () {
		click = false;
		PressAction ();
		yield return new WaitForSeconds (0.2f);
		click = true;
	}
	
	void OnMouseDown () {
		click = true;
	}
	
	void OnMouseUp () {
		StopCoroutine ("Click");
		click = false;
	}
	
	void OnMouseExit () {
		StopCoroutine ("Click");
		click = false;
	}
}
