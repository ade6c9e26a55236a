/*
 * Clears the current picks by flagging a select-counter reset and calling draw.ResetGame.
 */
using UnityEngine;

public class ClearPicksButton : GameButton
{
	public BallDraw draw;
	
	public override void PressAction()
	{
		SoundsManager.the.buttons.Play();
		GlobalVar.resetSelectCounter = true;
        GlobalVar.resetBalls = false;
		draw.ResetGame();
	}

}
