/*
 * Forward arrow for the help pages. It swaps sprites on press and release, and shows the disabled
 * sprite with its collider off while navDirection is 4.
 */
using UnityEngine;

public class NavForward : MonoBehaviour {
	[Header("Sprites")]
	public GameObject normalSprite;
	public GameObject pressedSprite;
	public GameObject disabledSprite;

	protected BoxCollider2D buttonCollider;
	
	public void Awake() {
		buttonCollider = gameObject.GetComponent<BoxCollider2D>();
	}
	
	public void Update () {
		// Page 4 is the last help page, so there is nothing further to go forward to.
		if (HelpNavigation.navDirection == 4) {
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
	}
	
	void OnMouseUp () {
		normalSprite.SetActive(true);
		pressedSprite.SetActive(false);
	}
}
