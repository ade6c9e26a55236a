/*
 * Runs the bonus wheel as a state machine stepped once per fixed update. During a bonus, a space
 * press or Press click picks a random target petal, spins the wheel up, then turns it slowly until
 * ScalePetal reports that petal. It then sets BonusMeter's determineMultiplier and either allows
 * another spin, if the petal shows a bug, or ends the bonus.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RotateWheel : MonoBehaviour {
	public static byte STATE_IDLE = 0;
	public static byte STATE_START = 1;
	public static byte STATE_SPIN = 2;
	public static byte STATE_FINISHED = 3;
	public static byte STATE_RESULTS = 4;

	[HideInInspector]
	public byte gameState = STATE_IDLE;

    public ScalePetal petal;
    public BonusMeter text;
    public Press press;
    public Animator anim;

    public float speed;
    public bool spin;
    public float animCount;
    public float timer;
    public int count;
    public float randomPetal;
    bool spaceDown;


    // Use this for initialization
    void Start () {
		gameState = STATE_IDLE;
	}

    // A key press lasts one frame, which may have no fixed step, so it is read here and kept for
    // the next one.
    void Update() {
        if (Input.GetKeyDown(KeyCode.Space)) spaceDown = true;
    }

    void FixedUpdate() {
		States ();
        if(spaceDown && GlobalVar.bonusSpin == true && count == 0 || press.press == true && GlobalVar.bonusSpin == true && count == 0)
        {
            StartSpin();
        }
        spaceDown = false;
    }

	public void StartSpin() {
        press.press = false;
        speed = -100.0f;
        // This is the integer overload, so it returns 1 to 26 inclusive, the range of
        // ScalePetal.currentPetal.
        randomPetal = Random.Range(1, 27);
        timer = 5.0f;
        gameState = STATE_START;
    }

    IEnumerator Spin()
    {
        yield return new WaitForSeconds(0.3f);
        gameState = STATE_SPIN;
    }

	private void States() {
		if (gameState == STATE_IDLE) {
            speed = 0.0f;
            count = 0;
		}
		if (gameState == STATE_START) {
            count = 1;
            animCount = 0.0f;
			transform.Rotate(Vector3.forward*Time.deltaTime*-speed);
            // Spin is started on each step of this state. The first copy to end after 0.3 s
            // switches to spinning, and the spinning state stops the rest.
            StartCoroutine("Spin");
		}
		if (gameState == STATE_SPIN) {
            if (timer >= 0.0f)
            {
                timer -= Time.deltaTime;
                StopCoroutine("Spin");
                // Speed falls by 1 per step from -100 and holds at -150, reached after 50 steps,
                // which is 1 s at a 0.02 s fixed step.
                if (speed == -150.0f)
                {
                    speed = -150.0f;
                }
                else speed--;
                transform.Rotate(Vector3.forward * Time.deltaTime * speed);
            }

            if (timer <= 0.0f)
            {
                gameState = STATE_FINISHED;
            }
		}
		if (gameState == STATE_FINISHED) {
            if (randomPetal == petal.currentPetal)
            {
                text.determineMultiplier = true;
                timer = 0.0f;
                speed = 0.0f;
                gameState = STATE_RESULTS;
            }
            else speed = -50.0f;
            transform.Rotate(Vector3.forward * Time.deltaTime * speed);
		}
		if (gameState == STATE_RESULTS) {
            if (petal.bugSprite.enabled == true)
            {
                // With a bug, count 0 allows another spin and the state stays here until that spin
                // starts. Animate's animCount guard makes the animation play once.
                count = 0;
                StartCoroutine(Animate());
            }
            else if (petal.bugSprite.enabled == false)
            {
                GlobalVar.bonusSpin = false;
                gameState = STATE_IDLE;

            }
		}
	}

    IEnumerator Animate()
    {
        if (animCount == 0.0f)
        {
            animCount = 1;
            anim.SetBool("Open", true);
            yield return new WaitForSeconds(1.0f);
            anim.SetBool("Open", false);
        }
    }
}
