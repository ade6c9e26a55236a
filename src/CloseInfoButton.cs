/*
 * Drives the button that closes the info panel. It swaps between normal, pressed and disabled
 * sprites, and it ignores clicks while the game is in denomination select. On press it plays the
 * panel's hide animation before telling MainGame to close the panel. An optional highlight sprite
 * blinks until the button is pressed.
 */
using UnityEngine;

public class CloseInfoButton : MonoBehaviour {
	public Animator panelAnimator;
	
	[Header("Sprites")]
	public GameObject normalSprite;
	public GameObject pressedSprite;
	public GameObject disabledSprite;
	
	[Header("Highlight state")]
	public SpriteRenderer highlightSprite;
	
	[HideInInspector]
	public bool highlightEnabled;
	
	protected BoxCollider2D buttonCollider;
	
	public void Awake() {
		buttonCollider = gameObject.GetComponent<BoxCollider2D>();
	}
	
	public void Update () {
		//check if highlight enabled
		if (highlightEnabled) {
			//make sure highlight sprite is valid and active
			if (highlightSprite != null && !highlightSprite.gameObject.activeSelf)
				highlightSprite.gameObject.SetActive(true);
			
			//highlight flash
			Color newCol = highlightSprite.color;
			// PingPong over Time.time * 1.5 takes alpha from 0 to 1 in about 0.67 s and back
			// again, so one blink lasts about 1.33 s.
			newCol.a = Mathf.PingPong(Time.time * 1.5f, 1);
			highlightSprite.color = newCol;
		}
		if (MainGame.the.gameState == MainGame.STATE_DENOM_SELECT) {
			buttonCollider.enabled = false;
			disabledSprite.SetActive(true);
			normalSprite.SetActive(false);
		}
		else {
			buttonCollider.enabled = true;
			disabledSprite.SetActive(false);
			normalSprite.SetActive(true);
		}
	}
	
	void OnMouseDown () {
		normalSprite.SetActive(false);
		pressedSprite.SetActive(true);
		PressAction();
		
		//disable highlight if active
		if (highlightSprite != null)
			highlightSprite.gameObject.SetActive(false);
	}
	
	void OnMouseUp () {
		normalSprite.SetActive(true);
		pressedSprite.SetActive(false);
	}
	public void PressAction () {
		if (panelAnimator != null) {
			panelAnimator.Play("InfoPanelHide"); //start hide animation for info panel
			// The 0.5 s delay lets the hide animation play before the panel is closed and the
			// sprites are reset.
			Invoke("ResetButton", 0.5f);
		}
		else
			ResetButton();

		SoundsManager.the.help.Play ();
	}
	
	void ResetButton ()
	{
		MainGame.the.OpenInfoPanel(false);
		
		normalSprite.SetActive(true);
		pressedSprite.SetActive(false);
	}
}
