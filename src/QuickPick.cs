/*
 * Polls the open and close buttons' flags each frame. 0.2 seconds after a press, it shows or hides
 * the menu, swaps which button is visible, restores the flag and sets the game state to
 * STATE_QUICK or STATE_SHOW_RESULTS.
 */
using UnityEngine;
using System.Collections;

public class QuickPick : MonoBehaviour
{

	public QuickOpen qOpen;
	public QuickClose qClose;
	public GameObject menu;
	public GameObject openButton;
	public GameObject closeButton;

	void Update()
	{
		// The flag stays false until a coroutine restores it, so a new coroutine starts on every
		// frame of the 0.2 second wait. Each of them applies the same changes.
		if(qOpen.openPressed == false)
		{
		    StartCoroutine("OpenMenu");
		}

		if(qClose.closePressed == false)
		{
		    StartCoroutine("CloseMenu");
		}
	}

	IEnumerator OpenMenu()
	{
		yield return new WaitForSeconds(0.2f);
	    menu.SetActive(true);
	    openButton.SetActive(false);
	    closeButton.SetActive(true);
		qOpen.openPressed = true;
		StopCoroutine("OpenMenu");
		MainGame.the.gameState = MainGame.STATE_QUICK;
	}

	IEnumerator CloseMenu()
	{
		yield return new WaitForSeconds(0.2f);
	    menu.SetActive(false);
	    openButton.SetActive(true);
	    closeButton.SetActive(false);
		qClose.closePressed = true;
		StopCoroutine("CloseMenu");
		MainGame.the.gameState = MainGame.STATE_SHOW_RESULTS;
	}
}
