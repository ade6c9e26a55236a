/*
 * Cycles the game speed. Each press advances speedDirection, and every physics step SpdController
 * shows the matching indicator and sets Time.timeScale to 0.8, 1 or 1.4. Start selects step 1
 * (normal speed). Presses register only in the idle and show-results states.
 */
using UnityEngine;

public class SpeedController : MonoBehaviour
{
	public GameObject speed1;
	public GameObject speed2;
	public GameObject speed3;
	public static int speedDirection;
	
	protected BoxCollider2D buttonCollider;
	
	public void Awake()
	{
		buttonCollider = this.gameObject.GetComponent<BoxCollider2D>();
	}

	void Start()
	{
		speedDirection = 1;
	}
	
	public void FixedUpdate()
	{
		SpdController();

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
		
		// The value is clamped to 0..3 before the increment. For example, pressing at step 2 gives
		// 3, which SpdController turns into 0, giving 0.8 speed.
		if(speedDirection >= 3)
		{
			speedDirection = 3;
		}
		
		if(speedDirection <= 0)
		{
			speedDirection = 0;
		}
		
		SoundsManager.the.buttons.Play();
		speedDirection += 1;
		
		
	}
	
	public void SpdController ()
    {
        switch (speedDirection)
        {
        case 0:
            speed1.SetActive(true);
            speed2.SetActive(false);
            speed3.SetActive(false);
			Time.timeScale = 0.8f;
            break;

        case 1:
            speed1.SetActive(false);
            speed2.SetActive(true);
            speed3.SetActive(false);
			Time.timeScale = 1f;
            break;

        case 2:
            speed1.SetActive(false);
            speed2.SetActive(false);
            speed3.SetActive(true);
			Time.timeScale = 1.4f;
            break;

        // This case changes no indicator and no timeScale. The speed-2 settings stay for one step,
        // until case 0 applies on the next step.
        case 3:
			speedDirection = 0;
			
            
            break;
        }
    }
}
