/*
 * Fills the paytable column for one bet level: each row shows that row's HelpPaytable multiplier
 * times betValue, in money when currency mode is on and in credits otherwise. Init runs at start
 * and on every FixedUpdate, so the text follows betValue as the bet buttons change it.
 */
using UnityEngine;

public class HelpBetZone : MonoBehaviour {
	public float betValue;
	public TextMesh[] multipliers;

	public DenomController denom;

	public HelpPaytable help;

	public int markedVal;

	// Use this for initialization
	void Start () {
		Init ();
		MainGame.BetUpdated += BetUpdated;

		if (!Config.configLoad) {
			GlobalVar.credit = true;
		}
	}
	
	void FixedUpdate () {
		Init ();
	}

	void OnDestroy () {
		MainGame.BetUpdated -= BetUpdated;
	}

	void Init () {
		int[] multiTotal = help.GetMultipliers ();
		for (int i = 0; i < multipliers.Length; i++) {
			if (GlobalVar.currency) {
				// Example: betValue 5, multiplier 10 and curDenom 0.25 give 12.50; the credit
				// branch would show 50.
				float multi = (betValue * multiTotal[i]) * GlobalVar.curDenom;
				// Row 7 gains a + JP suffix at max bet, or when both the game's bet level and this
				// zone's value reach Config.jackpotBet.
				if (betValue == MainGame.maxBet && i == 7)
				{
					multipliers[7].text = multi.ToString("0.00 + JP");
				}
				else if (MainGame.betLevel >= Config.jackpotBet && i == 7)
				{
					if (betValue >= Config.jackpotBet) {
						multipliers[7].text = multi.ToString("0.00 + JP");
					}
					else {
						multipliers[7].text = multi.ToString("F2");
					}
				}
				else {
					multipliers[i].text = multi.ToString("F2");
				}
			}
			else if (GlobalVar.credit || GlobalVar.hybrid) {
				float multi = (betValue * multiTotal[i]);
				if (betValue == MainGame.maxBet && i == 6)
				{
					multipliers[6].fontSize = 12;
					multipliers[6].text = multi.ToString("# + JP");
				}
				else if (betValue == MainGame.maxBet && i == 7)
				{
					if (markedVal == 10) {
						multipliers[7].fontSize = 22;
					}
					else {
						multipliers[7].fontSize = 12;
					}
					multipliers[7].text = multi.ToString("# + JP");
				}
				else if (multiTotal[i] == 0)
				{
					// A zero multiplier shows dashes, since this format string holds no digit
					// placeholders.
					multipliers[i].text = multi.ToString("--------");
				}
				else {
					if (markedVal == 10) {
						multipliers[6].fontSize = 15;
						multipliers[7].fontSize = 24;
					}
					else {
						multipliers[6].fontSize = 15;
						multipliers[7].fontSize = 15;
					}
					multipliers[i].text = multi.ToString("#");
				}
			}
		}
	}
	
	public void BetUpdated (float newValue) {
	}
}
