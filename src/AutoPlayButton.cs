/*
 * Toggles the shared GlobalVar.autoPlay flag from a clickable button. A click swaps the green and
 * red button objects at once, but the flag flips only 0.2 seconds later in a coroutine. Start puts
 * the button in the off state, and the normal and pressed sprites follow the mouse press.
 */
using UnityEngine;
using System.Collections;

public class AutoPlayButton : MonoBehaviour {
	
	public BallDraw draw;
	
	public GameObject greenButton;
	public GameObject redButton;
	
	[Header("Sprites")]
	public GameObject normalSprite;
	public GameObject pressedSprite;
	public GameObject disabledSprite;
	
	protected BoxCollider2D buttonCollider;
	
	public void Awake()
	{
		buttonCollider = this.gameObject.GetComponent<BoxCollider2D>();
	}
	
	void Start()
	{
		greenButton.SetActive(true);
        redButton.SetActive(false);
		GlobalVar.autoPlay = false;
	}
	
	void Update()
	{
	}

	/// <summary>
	/// The two checks are separate ifs rather than if/else. The second still sees the old value
	/// because the coroutine changes the flag only after its delay, so a click never undoes itself.
	/// </summary>
	void OnMouseDown()
	{	
		if (GlobalVar.autoPlay == false)
		{
            greenButton.SetActive(false);
			redButton.SetActive(true);
            StartCoroutine("ToggleAutoOn");
		}
		if (GlobalVar.autoPlay == true)
		{
            greenButton.SetActive(true);
			redButton.SetActive(false);
            StartCoroutine("ToggleAutoOff");
		}
		normalSprite.SetActive(false);
		pressedSprite.SetActive(true);
	}
	
	IEnumerator ToggleAutoOn()
    {
		yield return new WaitForSeconds(0.2f);
		GlobalVar.autoPlay = true;
		
	}

	IEnumerator ToggleAutoOff()
    {
		yield return new WaitForSeconds(0.2f);
		GlobalVar.autoPlay = false;
	
    }

	void OnMouseUp()
	{
		normalSprite.SetActive(true);
		pressedSprite.SetActive(false);
	}
	
}
