/*
 * Enables or disables a bet-down button each frame. It is disabled during denomination selection
 * or when MainGame.betLevel already equals the starting level, and enabled otherwise. Pressing it
 * only swaps sprites and plays a sound.
 */
using UnityEngine;

public class BetDownButton : MonoBehaviour
{
	
	[Header("Sprites")]
	public GameObject normalSprite;
	public GameObject pressedSprite;
	public GameObject disabledSprite;
	
	protected BoxCollider2D buttonCollider;
	
	public void Awake()
	{
		buttonCollider = this.gameObject.GetComponent<BoxCollider2D>();
	}
	
	public void Update()
	{
		if (MainGame.the.gameState == MainGame.STATE_DENOM_SELECT)
		{
			buttonCollider.enabled = false;
			disabledSprite.SetActive(true);
				
			normalSprite.SetActive(false);
		}
		else
		{
			buttonCollider.enabled = true;
			disabledSprite.SetActive(false);
			normalSprite.SetActive(true);
		}
		
		// This runs after the state check, so at the starting level it overrides the enable from
		// the else branch.
		if(MainGame.betLevel == Config.startingBetLevel)
		{
			buttonCollider.enabled = false;
			disabledSprite.SetActive(true);
			normalSprite.SetActive(false);
		}
	}
	
	void OnMouseDown()
	{
		normalSprite.SetActive(false);
		pressedSprite.SetActive(true);
		SoundsManager.the.help.Play();
	}
	
	void OnMouseUp()
	{
		normalSprite.SetActive(true);
		pressedSprite.SetActive(false);
	}
}
