/*
 * Raises the bet in repeated steps while the B key or the bet-only button is held. The Click
 * coroutine calls PressAction and then waits 0.2 seconds before re-arming. Once the bet zone
 * reaches MainGame.maxBet, the next press wraps back to the starting bet level and minimum bet.
 * Update also applies the GlobalVar.resetBet request raised by the denomination chips.
 */
using UnityEngine;
using System.Collections;

public class BetButton : MonoBehaviour
{

	public BetZone betZone;
	public HelpBetZone[] helpBetZone;
	public static float newZone; 
	public bool click;
	public bool maxedOut;
	/// <summary>
	/// 1 raises the bet on the next press. PressAction sets -1 for the single press after the
	/// maximum is reached, and that press resets the bet and restores 1.
	/// </summary>
	public int betChangeDirection = 1;

	void Start()
	{
		maxedOut = false;
		GlobalVar.resetBet = false;
	}

	void Update()
	{
		if ((Input.GetKeyDown(KeyCode.B) && MainGame.the.gameState == MainGame.STATE_IDLE) || (Input.GetKeyDown(KeyCode.B) && MainGame.the.gameState == MainGame.STATE_SHOW_RESULTS))

		{
			click = true;
		}
		
		if((BetOnlyButton.betPressed && MainGame.the.gameState == MainGame.STATE_IDLE) || (Input.GetKeyDown(KeyCode.B) && MainGame.the.gameState == MainGame.STATE_SHOW_RESULTS))
		{
			click = true;
			BetOnlyButton.betPressed = false;
		}
		
		// BetOnlyButton sets betOff on mouse up or exit, so releasing either the key or the
		// on-screen button stops the repeat.
		if(Input.GetKeyUp(KeyCode.B) || BetOnlyButton.betOff)
		{
			StopCoroutine("Click");
			click = false;
			BetOnlyButton.betOff = false;
		}
		
			if(click)
		{
			// Click clears the flag as soon as it starts, so only one coroutine begins per 0.2
			// second cycle while the input is held.
			StartCoroutine("Click");
		}

		if(betZone.betValue == MainGame.maxBet)
		    {
		    	maxedOut = true;
		    }

		if(GlobalVar.resetBet)
		{
		    betZone.betValue = Config.startingBetLevel;
		    GlobalVar.resetBet = false;
		}

	}

	public void PressAction()
	{

		SoundsManager.the.betUpSound.Play();
		// For example, with the bet at max, Update has set maxedOut. This press then skips the
		// raise, resets the zone and every help zone to their first level, and returns the
		// direction to 1.
		if(maxedOut)
		{
			betChangeDirection = -1;
		    maxedOut = false;
	    }

		if(betChangeDirection == 1){
		MainGame.the.ChangeBet(betChangeDirection);
		betZone.betValue += MainGame.betIncrement;
			for(int i = 0; i < helpBetZone.Length; i++)
			{
				helpBetZone[i].betValue++;
			}
	    }

		if(betChangeDirection == -1)
	        {
			    betZone.betValue = Config.startingBetLevel;
		    	MainGame.betLevel = Config.startingBetLevel;
				MainGame.playerBet = MainGame.minBet;
				betChangeDirection = 1;
			    for(int i = 0; i < helpBetZone.Length; i++)
			    {
				    helpBetZone[i].betValue = 1;
			    }
		    }
	}

	IEnumerator Click()
	{
		click = false;
	    PressAction();
		yield return new WaitForSeconds(0.2f);
		click = true;
	}
}
