/*
 * Counts the win display up toward MainGame.currentWin, showing money in currency mode or the
 * value times 100 in credit modes. It first folds pending jackpot and bonus wins into currentWin.
 * It then steps the static countUp at a rate tiered by the win's size, slowing near the end. Once
 * countUp passes the win, it clamps the count and sets done.
 */
using UnityEngine;

public class WinLabel : MonoBehaviour {
	private TextMesh winText;
	public static float countUp;
	public static bool done;
	public GameObject dollar;
	
	// Use this for initialization
	void Start () {
		winText = GetComponent<TextMesh> ();
		done = false;

		GlobalVar.credit = true;
		// Currency wins when the credit flag set above is on too, as in the other displays.
		if ((GlobalVar.credit || GlobalVar.hybrid) && !GlobalVar.currency) {
			dollar.SetActive (false);
		} else {
			dollar.SetActive (true);
		}
	}
	
	void FixedUpdate () {
		// Taken once, so the jackpot is added to the win a single time.
		if (GlobalVar.addWin) {
			MainGame.currentWin += CreditMeter.total;
			GlobalVar.addWin = false;
		}
		if (GlobalVar.bonusWin > 0 && !GlobalVar.bonusSpin) {
			// Bonus wins are converted by curDenom and replace the current win rather than add to
			// it; bonusTotal keeps the same amount for the credit label to add.
			GlobalVar.bonusTotal = GlobalVar.bonusWin * GlobalVar.curDenom;
			MainGame.currentWin = GlobalVar.bonusWin * GlobalVar.curDenom;
			GlobalVar.bonusWin = 0;
		}

		if (MainGame.currentWin > 0 && !GlobalVar.bonusSpin) {
			if (MainGame.currentWin >= 1000) {
				if (countUp <= MainGame.currentWin * 0.97f) {
					// Inside FixedUpdate, Time.deltaTime gives the fixed step, so these rates are
					// per second of game time.
					countUp += Time.deltaTime * 50;
				}
				if (countUp >= MainGame.currentWin * 0.97f && countUp <= MainGame.currentWin * 0.99f) {
					countUp += Time.deltaTime * 25;
				}
				if (countUp >= MainGame.currentWin * 0.99) {
					countUp += Time.deltaTime / 6;	
				}
			}
			else if (MainGame.currentWin >= 50)	{
				//count up
				if (countUp <= MainGame.currentWin * 0.97f) {
					// Example: a win of 200 rises 12 per second to 194, then 1 per second to 198,
					// then a sixth per second until it passes 200.
					countUp += Time.deltaTime * 12;
				}
				if (countUp >= MainGame.currentWin * 0.97f && countUp <= MainGame.currentWin * 0.99f) {
					countUp += Time.deltaTime;
				}
				if (countUp >= MainGame.currentWin * 0.99) {
					countUp += Time.deltaTime / 6;	
				}
			}
			else if (MainGame.currentWin <= 50 && MainGame.currentWin >= 5)	{
				//count up
				if (countUp <= MainGame.currentWin * 0.97f) {
					countUp += Time.deltaTime * 7;
				}
				if (countUp >= MainGame.currentWin * 0.97f && countUp <= MainGame.currentWin * 0.99f) {
					countUp += Time.deltaTime;
				}
				if (countUp >= MainGame.currentWin * 0.99) {
					countUp += Time.deltaTime / 6;	
				}
			}	
			else {
				//count up
				if (countUp <= MainGame.currentWin * 0.97f) {
					countUp += Time.deltaTime;
				}
				if (countUp >= MainGame.currentWin * 0.97) {
					countUp += Time.deltaTime / 6;	
				}
			}	

			if (GlobalVar.currency) {	
				winText.text = countUp.ToString("#0.00");
			} else if (GlobalVar.credit || GlobalVar.hybrid) {
				winText.text = (countUp * 100).ToString("#");
			}
		}
		else if (GlobalVar.coinWin > 0) {
			winText.text = GlobalVar.coinWin.ToString ("0");
		} 
		else {
			// With no win and no coin win, the count resets, so the next win starts from zero.
			countUp = 0;
			winText.text = countUp.ToString("0");
			Debug.Log ("Test");
		}
		
		if (countUp > MainGame.currentWin) {
			done = true;
			countUp = MainGame.currentWin;
			GlobalVar.addWin = false;
			// Clamping also turns off the chime's loop, so it stops after its current play.
			SoundsManager.the.winChime.loop = false;
		}
	}
}
