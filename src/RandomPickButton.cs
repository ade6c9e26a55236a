/*
 * Copies this instance's count into GlobalVar.randomCount on press and logs it, so buttons with
 * different counts choose different values. The collider and sprites are enabled only in the
 * show-results, idle and quick states.
 */
using UnityEngine;

public class RandomPickButton : MonoBehaviour
{

	public int count;
	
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
		SoundsManager.the.buttons.Play();
		GlobalVar.randomCount = count;
		Debug.Log(GlobalVar.randomCount);
	}
}
