/*
 * An on-screen bet button that signals BetButton through two static flags. Pressing it sets the
 * game idle and raises betPressed. Releasing it, or dragging off it, raises betOff, which
 * BetButton uses to start and stop its repeating bet. The collider and sprites are live only in
 * the idle and show-results states.
 */
using UnityEngine;

public class BetOnlyButton : MonoBehaviour
{
	public static bool betPressed;
	public static bool betOff;
	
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
		if (MainGame.the.gameState == MainGame.STATE_SHOW_RESULTS || MainGame.the.gameState == MainGame.STATE_IDLE)
		{
			buttonCollider.enabled = true;
			disabledSprite.SetActive(false);
				
			normalSprite.SetActive(true);
		}
		else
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
	    PressAction();
	}
	
	void OnMouseUp()
	{
		normalSprite.SetActive(true);
		pressedSprite.SetActive(false);
		betOff = true;
	}
	
	/// <summary>
	/// Leaving the button while it is held raises betOff as well, so the repeat cannot continue
	/// after the pointer moves away.
	/// </summary>
	void OnMouseExit()
	{
		normalSprite.SetActive(true);
		pressedSprite.SetActive(false);
		betOff = true;
	}

	public void PressAction()
	{	
		MainGame.the.gameState = MainGame.STATE_IDLE;
		betPressed = true;
	}
}
