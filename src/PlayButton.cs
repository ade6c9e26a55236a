/*
 * Enables play only when the game is idle or showing results and at least two selections are made;
 * otherwise the collider is off and the disabled sprite shows. A press raises the static
 * playPressed flag, which nothing here clears.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour {
	public static bool playPressed;
	
	[Header("Sprites")]
	public GameObject normalSprite;
	public GameObject pressedSprite;
	public GameObject disabledSprite;
	
	protected BoxCollider2D buttonCollider;
	
	public void Awake() {
		buttonCollider = gameObject.GetComponent<BoxCollider2D>();
	}
	
	public void Update () {
		// && binds tighter than ||, so each state is paired with its own selectCounter check.
		if (MainGame.the.gameState == MainGame.STATE_SHOW_RESULTS && GlobalVar.selectCounter >= 2 || 
		    MainGame.the.gameState == MainGame.STATE_IDLE && GlobalVar.selectCounter >= 2) {
			buttonCollider.enabled = true;
			disabledSprite.SetActive(false);
			normalSprite.SetActive(true);
		}
		else {
			buttonCollider.enabled = false;
			disabledSprite.SetActive(true);
			normalSprite.SetActive(false);
		}
	}
	
	void OnMouseDown () {
		
		normalSprite.SetActive(false);
		pressedSprite.SetActive(true);
		
		PressAction();
	}
	
	void OnMouseUp () {
		normalSprite.SetActive(true);
		pressedSprite.SetActive(false);
	}

	public void PressAction () {
			playPressed = true;
	}
}
