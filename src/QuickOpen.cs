/*
 * Opens the quick-pick menu by clearing openPressed, which QuickPick polls and then restores.
 */
using UnityEngine;

public class QuickOpen : GameButton
{
	public bool openPressed;
	
	public void Start()
	{
		openPressed = true;
	}

	public override void PressAction()
	{	
		SoundsManager.the.quickPick.Play();
		openPressed = false;		
	}
}
