/*
 * The close button for the quick-pick menu. It is live in the show-results, idle and quick states.
 * A press plays a sound and clears closePressed. QuickPick polls that flag, closes the menu after
 * a delay and sets the flag back to true, so it is false only between a press and that close.
 */
using UnityEngine;

public class QuickClose : MonoBehaviour
{

	/// <summary>
	/// Starts as true, meaning no close is pending. false asks QuickPick to close the menu.
	/// </summary>
	public bool closePressed;
	
	public GameObject normalSprite;
	public GameObject pressedSprite;
	public GameObject disabledSprite;
	
	protected BoxCollider2D buttonCollider;
	
	public void Awake()
	{
		buttonCollider = this.gameObject.GetComponent<BoxCollider2D>();
	}

	public void Start()
	{
		closePressed = true;
	}

	public void Update()
	{
		if (MainGame.the.gameState == MainGame.STATE_SHOW_RESULTS || MainGame.the.gameState == MainGame.STATE_IDLE || MainGame.the.gameState == MainGame.STATE_QUICK)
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
	}

	public void PressAction()
	{
		SoundsManager.the.help.Play();
		closePressed = false;		
	}
}
