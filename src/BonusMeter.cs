/*
 * Keeps the bonus meter. When a bonus starts, it takes the base win times 100 and sums the
 * multiplier of each petal the wheel lands on. It shows the base, the multiplier and their
 * product, and copies the product into GlobalVar's win totals unless a fever pause holds.
 * BonusSpinController sets and clears it through gameMeterOn and gameMeterOff, and RotateWheel
 * adds a multiplier through determineMultiplier.
 */
using UnityEngine;

public class BonusMeter : MonoBehaviour
{
    public ScalePetal petal;
    public BonusSpinController bonus;
    public TextMesh gameWinText;
    public TextMesh multiText;
    public TextMesh bonusWinText;
    public bool determineMultiplier;
    public bool saveCurrentWin;
    public float displayNumb;
    public float multiplier;
    public float winnings;
    // Use this for initialization
    void Start()
    {
        determineMultiplier = false;
    }

    void FixedUpdate()
    {
        if (saveCurrentWin)
        {
            bonus.gameMeterOn = false;
            if(GlobalVar.feverMode == false) displayNumb = MainGame.currentWin * 100.0f;
            else if (GlobalVar.feverMode == true) displayNumb = GlobalVar.curFeverWin * 100.0f;
            
            MainGame.currentWin = 0.0f;
            saveCurrentWin = false;
        }
        if (GlobalVar.feverPause == false)
        {
            GlobalVar.bonusWin = winnings;      
            GlobalVar.coinWin = winnings;
            GlobalVar.bonusTotal = winnings * GlobalVar.curDenom;
        }
        // A 2.5 win gives a base of 250, and with multiplier 3 a product of 750. The totals above
        // read the product from the previous step.
        winnings = displayNumb * multiplier;
        bonusWinText.text = winnings.ToString("#");
        if(bonus.gameMeterOff == true)
        {
            displayNumb = 0;
            multiplier = 0;
            winnings = 0;
            bonus.gameMeterOff = false;
        }
        // This is set after the save check, so the base is taken on the next fixed step.
        if (bonus.gameMeterOn == true) saveCurrentWin = true;
        gameWinText.text = displayNumb.ToString("#");
        if (determineMultiplier == true)
        {
            // The multiplier is summed, not replaced, since a bug petal allows another spin:
            // landing on 3 and then 5 leaves 8.
            multiplier += petal.bonusMult;
            GlobalVar.badgeMulti += petal.bonusMult;
            determineMultiplier = false;
        }
        if (GlobalVar.feverPause == true && GlobalVar.bonusSpin == false)
        {
            // Taken once the landing petal's multiplier is in, and divided back by 100 to undo the
            // display scaling, so 300 shown becomes 3.0 added to the fever win.
            GlobalVar.addBonusWin = displayNumb * multiplier / 100.0f;
            GlobalVar.feverPause = false;
        }
        multiText.text = multiplier.ToString("#");

    }
}
