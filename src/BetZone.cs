/*
 * Renders each multiplier TextMesh as the payout for this zone's betValue. Init takes the paytable
 * multipliers, multiplies them by betValue (and by the denomination in currency mode) and tags
 * jackpot entries with "+ JP". FixedUpdate calls Init every fixed step, so the texts follow bet,
 * denomination and selection changes as they happen.
 */
using UnityEngine;

public class BetZone : MonoBehaviour {
	public float betValue;
	public TextMesh[] multipliers;
	public DenomController denom;

	/// <summary>
	/// Shared by every BetZone and rewritten on each pass of Init's loop, so after a call it holds
	/// the result for the last multiplier entry.
	/// </summary>
	public static bool jackPotEnabled;

	void Start () {

		Init();
		MainGame.BetUpdated += BetUpdated;

		if(Config.configLoad == false) {
			GlobalVar.credit = true;
		}

	}

	void OnDestroy () {
		MainGame.BetUpdated -= BetUpdated;
	}

	void Init () {

		// payouts needs at least as many entries as multipliers.
		int[] payouts = Paytable.the.GetMultipliers();
		for (int i = 0; i < multipliers.Length; i++) {

			if (GlobalVar.currency) {

				// For example, bet 2, payout 50 and a 0.25 denomination give 25.00, or 25.00 + JP
				// on entry 7, whatever the selection count.
				float multi = betValue * payouts[i] * GlobalVar.curDenom;

				// Jackpot applies at max bet, or whenever the bet level reaches the jackpot
				// threshold, and is shown after the payout as in credit mode.
				if ((betValue == MainGame.maxBet || MainGame.betLevel >= Config.jackpotBet) && i == 7) {
					multipliers[7].text = multi.ToString("0.00 + JP");
					jackPotEnabled = true;
				}
				else {
					multipliers[i].text = multi.ToString("F2");
					jackPotEnabled = false;
				}

			}

			// Credit payout has no denomination factor, e.g. 2 x 50 = 100 credits. Currency wins
			// when the credit flag is set too, as in the other displays.
			else if (GlobalVar.credit || GlobalVar.hybrid) {

				float multi = betValue * payouts[i];

				// With 7 or 8 picks only entry 7 can carry the jackpot, and with 9 or more both
				// entries 6 and 7 can. With fewer than 7, no entry does in credit mode.
				if (GlobalVar.selectCounter >= 7 && GlobalVar.selectCounter <= 8) {

						if (betValue == MainGame.maxBet && i == 7) {
							multipliers[7].fontSize = 22;
							multipliers[7].text = multi.ToString("# + JP");
							jackPotEnabled = true;
						}
						else if (MainGame.betLevel >= Config.jackpotBet && i == 7) {
							
							// Once the bet level reaches the threshold, only zones whose own
							// betValue reaches it get the larger font; lower zones keep their size
							// but still show + JP.
							if (betValue >= Config.jackpotBet) {
								multipliers[7].fontSize = 22;
							}
							multipliers[7].text = multi.ToString("# + JP");
							jackPotEnabled = true;
						}
						else {
							multipliers[i].text = multi.ToString("#");
							jackPotEnabled = false;
						}
				}
				else if (GlobalVar.selectCounter >= 9) {

						if (betValue == MainGame.maxBet && i == 6) {
							multipliers[6].fontSize = 22;
							multipliers[6].text = multi.ToString("# + JP");
							jackPotEnabled = true;
						}
						else if (MainGame.betLevel >= Config.jackpotBet && i == 6) {
							
							if (betValue >= Config.jackpotBet) {
								multipliers[6].fontSize = 22;
							}
							multipliers[6].text = multi.ToString("# + JP");
							jackPotEnabled = true;
						}
						else if (betValue == MainGame.maxBet && i == 7) {
							multipliers[7].fontSize = 22;
							multipliers[7].text = multi.ToString("# + JP");
							jackPotEnabled = true;
						}
						else if (MainGame.betLevel >= Config.jackpotBet && i == 7) {
							
							if (betValue >= Config.jackpotBet) {
								multipliers[7].fontSize = 22;
							}
							multipliers[7].text = multi.ToString("# + JP");
							jackPotEnabled = true;
						}
						else {
							multipliers[i].text = multi.ToString("#");
							jackPotEnabled = false;
						}
				}
				else {
					multipliers[i].text = multi.ToString("#");
					jackPotEnabled = false;
				}
			}
		}
	}

	void FixedUpdate () {
		Init();
	}

	public void BetUpdated (float newValue) {

	}
}
