using System.Collections;
using System.Collections.Generic;
using UnityEngine;

//how we display our current jackpot meter
public class CreditMeter : MonoBehaviour
{
	private TextMesh creditText;
	public	static float total = 0f;
    public static float countUp = 0f;
	public BallDraw	draw;
	public	static bool ready = false;
	public  static int counter = 0;
   
    void Start()
    {
		// For example, jackpotBet 1 at curDenom 0.25 gives 1 × 0.25 × 250 = 62.5.
		GlobalVar.startingJp = Config.jackpotBet * GlobalVar.curDenom * 250f;

        creditText = GetComponent<TextMesh>();
		

        // The fields are static, so during a bonus the meter keeps its earlier value instead of
        // restarting.
        if(!GlobalVar.bonus)
        {
            total = GlobalVar.startingJp;
            countUp = total;
        }

       


    }

    //updates every frame to check upon our current state
    void Update()
    {
        if(countUp < total)
        {
            // Rises by one unit per second, so a 5.00 increase takes 5 seconds to show. Overshoot
            // is clamped to total.
            countUp += Time.deltaTime;
            if(countUp > total)
			{
				countUp = total;
			}
        }

        else if(countUp > total)
        {
            // Decreases show at once rather than counting down.
            countUp = total;
        }

        

          creditText.text = countUp.ToString("#,0.00");
        

        
        Add();

        if(Confetti.collect)
        {
            // This is queued on every frame that collect stays true. Each queued call sets the
            // same value.
            Invoke("Subtract", 1.5f);
        }
    }

    private void Add()
    {
        if(Input.GetKeyDown(KeyCode.Space) || ready)
        {
            // Each increment adds 10% of the bet, so a bet of 2.00 adds 0.20.
            total += MainGame.playerBet * .1f;
            ready = false;
        }

		// counter latches until the round's draw is over, so autoplay adds one increment per round,
		// on the frame after ready is set.
		if(GlobalVar.autoPlay && counter == 0 && MainGame.the.gameState == MainGame.STATE_BALL_DROP)
		{
			ready = true;
			counter = 1;
			// Started by name, so it must match the method name Reset.
			StartCoroutine("Reset");
		}

    }

    private void Subtract()
    {
       total = GlobalVar.startingJp;
    }

	IEnumerator Reset()
	{
		yield return new WaitForSeconds(0.2f);
		while (MainGame.the.gameState == MainGame.STATE_BALL_DROP)
			yield return null;
		counter = 0;
		yield break;
	}
}
