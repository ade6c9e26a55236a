/*
 * Opens the info panel, plays the help sound, enters help state and resets the game.
 */
using UnityEngine;

public class HelpOpen : GameButton {
	
	public override void PressAction ()
	{
		MainGame.the.OpenInfoPanel(true);
		
		SoundsManager.the.help.Play ();
		MainGame.the.gameState = MainGame.STATE_HELP;
		
		MainGame.the.ResetGame ();
	}
}
