/*
 * Starts and ends the bonus round. Once the bonus count reaches 2 or more with a positive game or
 * fever win, it sets GlobalVar.bonusSpin and feverPause, takes the current fever win out of
 * feverWin, and brings in the bonus scene in timed steps. When the wheel clears bonusSpin, it
 * tears the scene down, pays the fever add-on back and resets the meter. Outside fever mode it
 * then hands over to the coin fall and the bonus total. count runs 0, 1, 2 and back to 0, so each
 * phase starts once per round.
 */
using System.Collections;

using UnityEngine;


public class BonusSpinController : MonoBehaviour {
    public CoinFall youWin;
    public GameObject bonusAssets;
    public GameObject feverBg;
    public GameObject bg;
    public bool startTransition;
    public bool finishTransition;
    public int count;
    public bool gameMeterOn;
    public bool gameMeterOff;

    // Use this for initialization
    void Start () {
        bonusAssets.SetActive(false);
	}

    // Update is called once per frame
    void Update () {
        // && binds tighter than ||, so this reads as two alternatives that share the count check.
        if (GlobalVar.bonusCount >= 2 && MainGame.currentWin > 0.0f && count == 0 || GlobalVar.bonusCount >= 2 && GlobalVar.curFeverWin > 0 && count == 0)
        {
            GlobalVar.bonusSpin = true;
            GlobalVar.feverPause = true;
            // In fever mode, UnloadAssets adds this back as the multiplied fever add-on.
            GlobalVar.feverWin -= GlobalVar.curFeverWin;
            GlobalVar.bonusCount = 0;
            StartCoroutine(LoadAssets());
            count = 1;
            MainGame.the.counter = 1;
        }
        if(GlobalVar.bonusSpin == false && count == 1)
        {
            
            StartCoroutine(UnloadAssets());
            GlobalVar.displayBadge = true;
            count = 2;
        }
    }

    IEnumerator LoadAssets()
    {
        yield return new WaitForSeconds(0.5f);
        if(GlobalVar.feverMode == true)
        {
            SoundsManager.the.thunder.Play();
        }
        else if(GlobalVar.feverMode == false)
        {
            SoundsManager.the.birds.Play();
            SoundsManager.the.bonusMusic.Play();
        }
        yield return new WaitForSeconds(0.2f);
        startTransition = true;
        // gameMeterOn makes BonusMeter take the base win, and startTransition starts
        // ScaleBonusText's grow animation.
        gameMeterOn = true;
        yield return new WaitForSeconds(0.5f);
        if(GlobalVar.feverMode == true) feverBg.SetActive(true);
        else if(GlobalVar.feverMode == false) bg.SetActive(true);

        bonusAssets.SetActive(true);
    }

    IEnumerator UnloadAssets()
    {
        // Decided once, so a bonus whose unload spans the end of the fever games is paid once.
        bool feverMode = GlobalVar.feverMode;
        SoundsManager.the.win.Play();
        yield return new WaitForSeconds(1.0f);
        finishTransition = true;
        yield return new WaitForSeconds(1.0f);
        if(feverMode == true)
        {
            GlobalVar.feverWin += GlobalVar.addBonusWin;
        }

        yield return new WaitForSeconds(0.5f);
        gameMeterOff = true;
        bonusAssets.SetActive(false);
        feverBg.SetActive(false);
        bg.SetActive(false);
        SoundsManager.the.bonusMusic.Stop();
        count = 0;
        yield return new WaitForSeconds(1.5f);
        if (feverMode == false) youWin.ready = true;
        yield return new WaitForSeconds(1.5f);
        if(feverMode == false) GlobalVar.addBonusTotal = true;
    }

    
}
