/*
 * Steps the master volume through four levels: 0, 0.3, 0.6 and 1. Start selects level 2 (0.6).
 * Each press advances volDirection and plays the button sound 0.05 seconds later. Every frame,
 * VolController shows the matching indicator and sets AudioListener.volume. Level 4 wraps to 0 on
 * the next frame, so the press after full volume mutes. Presses register only in the idle and
 * show-results states.
 */
using UnityEngine;

public class VolumeController : MonoBehaviour
{
	public GameObject vol0;
	public GameObject vol1;
	public GameObject vol2;
	public GameObject vol3;
	public static int volDirection;
	public int newValue;
	protected BoxCollider2D buttonCollider;
	
	public void Awake()
	{
		buttonCollider = this.gameObject.GetComponent<BoxCollider2D>();
	}

	void Start()
	{
		volDirection = 2;
	}
	
	public void Update()
	{
		VolController();

		if (MainGame.the.gameState == MainGame.STATE_IDLE || MainGame.the.gameState == MainGame.STATE_SHOW_RESULTS)
		{
			buttonCollider.enabled = true;

		}
		else
		{
			buttonCollider.enabled = false;

		}
	}
	
	void OnMouseDown()
	{
		PressAction();
	}

	public void PressAction()
	{
		
		// The value is clamped to 0..4 before the increment. For example, pressing at level 3
		// gives 4, which VolController turns into 0 (muted).
		if(volDirection >= 4)
		{
			volDirection = 4;
		}
		
		if(volDirection <= 0)
		{
			volDirection = 0;
		}
			
        volDirection += 1;

		// Invoke calls PlaySound by name after the delay instead of playing the sound immediately.
		Invoke("PlaySound", 0.05f);
	}
	
	public void PlaySound()
	{
		SoundsManager.the.buttons.Play();
	}
	
	public void VolController ()
    {
        switch (volDirection)
        {
        case 0:
            vol0.SetActive(true);
            vol1.SetActive(false);
            vol2.SetActive(false);
            vol3.SetActive(false);
			AudioListener.volume = 0.0f;
            break;

        case 1:
            vol0.SetActive(false);
            vol1.SetActive(true);
            vol2.SetActive(false);
            vol3.SetActive(false);
			AudioListener.volume = 0.3f;
            break;

        case 2:
            vol0.SetActive(false);
            vol1.SetActive(false);
            vol2.SetActive(true);
            vol3.SetActive(false);
			AudioListener.volume = 0.6f;
            break;

        case 3:
            vol0.SetActive(false);
            vol1.SetActive(false);
            vol2.SetActive(false);
            vol3.SetActive(true);
			AudioListener.volume = 1f;
            break;
            
        // This case changes no indicator and no volume. Full volume stays for one frame, until
        // case 0 mutes on the next frame.
        case 4:
		    volDirection = 0;
		
            break;
        }
    }
}
