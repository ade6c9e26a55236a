/*
 * Adds 1000 credits through MainGame and raises GlobalVar.quickAdd when pressed.
 */
using UnityEngine;

public class MenuButton : GameButton
{
	public override void PressAction()
	{	
		SoundsManager.the.buttons.Play();
		MainGame.the.ChangeCredit(1000);
		GlobalVar.quickAdd = true;
	}
}
