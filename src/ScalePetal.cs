/*
 * Tracks which wheel petal this object is touching. Each trigger whose object name matches one of
 * 26 petal names sets currentPetal (1 to 26) and copies that petal's color. It also shows the
 * petal's number sprite, shows or hides the bug, and plays the wheelSpin sound. Update turns the
 * shown number sprite into bonusMult, which BonusMeter adds. RotateWheel compares currentPetal
 * with its target and reads bugSprite.enabled to decide whether another spin follows.
 */
using UnityEngine;

public class ScalePetal : MonoBehaviour {
    public RotateWheel rot;
    public BonusSpinController bonus;
    /// <summary>
    /// This object's own renderer, tinted to the color of the petal last entered.
    /// </summary>
    private SpriteRenderer sRend;
    public Sprite[] numberSprites;
    public SpriteRenderer number;
    public SpriteRenderer[] petalSprites;
    public SpriteRenderer bugSprite;

    public int currentPetal;
    /// <summary>
    /// Multiplier of the shown number: numberSprites index 0 to 5 gives 2 to 7.
    /// </summary>
    public int bonusMult;
    // Use this for initialization
    void Start () {
        sRend = GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
        // bonusMult is read from the sprite each frame, so it follows a new petal only after the
        // next Update. A sprite outside the first six entries leaves the old value.
        if (number.sprite == numberSprites[0])
        {
            bonusMult = 2;
        }

        if (number.sprite == numberSprites[1])
        {
            bonusMult = 3;
        }

        if (number.sprite == numberSprites[2])
        {
            bonusMult = 4;
        }
        if (number.sprite == numberSprites[3])
        {
            bonusMult = 5;
        }
        if (number.sprite == numberSprites[4])
        {
            bonusMult = 6;
        }
        if (number.sprite == numberSprites[5])
        {
            bonusMult = 7;
        }
    }



    /// <summary>
    /// RotateWheel picks the target evenly from 1 to 26. The petals below give multiplier 2 on 8
    /// petals, 3 on 6, 4 and 5 on 4 each, and 6 and 7 on 2 each, so a 7 comes up with odds of 2 in
    /// 26. The bug shows on 7 of them.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        // Petals are matched by the other object's name, so renaming a petal object in the scene
        // stops it from registering.
        if(other.gameObject.name == "SmCenter")
        {
            // SmCenter plays the sound only once the wheel is spinning or later; the other petals
            // play it in any state.
            if (rot.gameState >= RotateWheel.STATE_SPIN)
            {
                SoundsManager.the.wheelSpin.Play();
            }
            // SmCenter is petal 1 and takes the last color entry, 25. Every other petal n uses
            // entry n - 2, so petalSprites needs at least 26 entries.
            sRend.color = petalSprites[25].color;
            // SmCenter shows sprite 0, a multiplier of 2, together with the bug.
            number.sprite = numberSprites[0];
            // The bug shows on petals 1, 4, 8, 12, 15, 19 and 23; landing on one of these makes
            // RotateWheel allow another spin.
            bugSprite.enabled = true;
            currentPetal = 1;
        }
        // Right-side petals 2 to 13 give multipliers 3, 5, 3, 4, 7, 2, 4, 5, 2, 3, 2 and 6, in
        // that order.
        if(other.gameObject.name == "RightOne")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[0].color;
            number.sprite = numberSprites[1];
            // Hiding the bug here matters, because RotateWheel ends the bonus when the target
            // petal shows none.
            bugSprite.enabled = false;
            currentPetal = 2;
        }

        if (other.gameObject.name == "RightTwo")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[1].color;
            number.sprite = numberSprites[3];
            bugSprite.enabled = false;
            currentPetal = 3;
        }

        if (other.gameObject.name == "RightThree")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[2].color;
            // Petal 4 shows sprite 1, so bonusMult becomes 3, and its bug allows another spin.
            // Landing next on petal 6 adds 7, for a total multiplier of 10.
            number.sprite = numberSprites[1];
            bugSprite.enabled = true;
            currentPetal = 4;
        }
        if (other.gameObject.name == "RightFour")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[3].color;
            number.sprite = numberSprites[2];
            bugSprite.enabled = false;
            currentPetal = 5;
        }
        if (other.gameObject.name == "RightFive")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[4].color;
            number.sprite = numberSprites[5];
            bugSprite.enabled = false;
            currentPetal = 6;
        }
        if (other.gameObject.name == "RightSix")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[5].color;
            number.sprite = numberSprites[0];
            bugSprite.enabled = false;
            currentPetal = 7;
        }
        if (other.gameObject.name == "RightSeven")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[6].color;
            number.sprite = numberSprites[2];
            bugSprite.enabled = true;
            currentPetal = 8;
        }
        if (other.gameObject.name == "RightEight")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[7].color;
            number.sprite = numberSprites[3];
            bugSprite.enabled = false;
            currentPetal = 9;
        }
        if (other.gameObject.name == "RightNine")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[8].color;
            number.sprite = numberSprites[0];
            bugSprite.enabled = false;
            currentPetal = 10;
        }
        if (other.gameObject.name == "RightTen")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[9].color;
            number.sprite = numberSprites[1];
            bugSprite.enabled = false;
            currentPetal = 11;
        }

        if (other.gameObject.name == "RightEleven")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[10].color;
            number.sprite = numberSprites[0];
            bugSprite.enabled = true;
            currentPetal = 12;
        }
        if (other.gameObject.name == "RightTwelve")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[11].color;
            number.sprite = numberSprites[4];
            bugSprite.enabled = false;
            currentPetal = 13;
        }

        // TopCenter is petal 14, with multiplier 3.
        if (other.gameObject.name == "TopCenter")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[12].color;
            number.sprite = numberSprites[1];
                bugSprite.enabled = false;
            currentPetal = 14;
        }

        // Left-side petals 15 to 26 give 2, 5, 2, 4, 3, 7, 4, 2, 5, 3, 2 and 6, in that order.
        if (other.gameObject.name == "LeftTwelve")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[13].color;
            number.sprite = numberSprites[0];
            bugSprite.enabled = true;
            currentPetal = 15;
        }
        if (other.gameObject.name == "LeftEleven")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[14].color;
            number.sprite = numberSprites[3];
            bugSprite.enabled = false;
            currentPetal = 16;
        }
        if (other.gameObject.name == "LeftTen")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[15].color;
            number.sprite = numberSprites[0];
            bugSprite.enabled = false;
            currentPetal = 17;
        }
        if (other.gameObject.name == "LeftNine")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[16].color;
            number.sprite = numberSprites[2];
            bugSprite.enabled = false;
            currentPetal = 18;
        }
        if (other.gameObject.name == "LeftEight")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[17].color;
            number.sprite = numberSprites[1];
            bugSprite.enabled = true;
            currentPetal = 19;
        }
        if (other.gameObject.name == "LeftSeven")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[18].color;
            number.sprite = numberSprites[5];
            bugSprite.enabled = false;
            currentPetal = 20;
        }
        if (other.gameObject.name == "LeftSix")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[19].color;
            number.sprite = numberSprites[2];
            bugSprite.enabled = false;
            currentPetal = 21;
        }
        if (other.gameObject.name == "LeftFive")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[20].color;
            number.sprite = numberSprites[0];
            bugSprite.enabled = false;
            currentPetal = 22;
        }
        if (other.gameObject.name == "LeftFour")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[21].color;
            number.sprite = numberSprites[3];
            bugSprite.enabled = true;
            currentPetal = 23;
        }
        if (other.gameObject.name == "LeftThree")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[22].color;
            number.sprite = numberSprites[1];
            bugSprite.enabled = false;
            currentPetal = 24;
        }
        if (other.gameObject.name == "LeftTwo")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[23].color;
            number.sprite = numberSprites[0];
            bugSprite.enabled = false;
            currentPetal = 25;
        }
        if (other.gameObject.name == "LeftOne")
        {
            SoundsManager.the.wheelSpin.Play();
            sRend.color = petalSprites[24].color;
            number.sprite = numberSprites[4];
            bugSprite.enabled = false;
            // Petal 26 is the highest value RotateWheel's Random.Range can pick.
            currentPetal = 26;
        }
    }
}
