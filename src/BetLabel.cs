using UnityEngine;

public class BetLabel : MonoBehaviour {
	private TextMesh betText;
	public GameObject dollar;
	
	// Use this for initialization
	void Start () {
		betText = GetComponent<TextMesh>();
		MainGame.BetUpdated += BetUpdated;


		GlobalVar.credit = true;

		// Currency wins when the credit flag set above is on too, as in the other displays.
		if ((GlobalVar.credit || GlobalVar.hybrid) && !GlobalVar.currency) {
			dollar.SetActive (false);
		} else {
			dollar.SetActive (true);
		}
	}
	
	/// <summary>
	/// Currency mode shows the player bet in money with two decimals. Credit and hybrid modes show
	/// the bet level.
	/// </summary>
	void BetUpdated (float newValue) {
			if (GlobalVar.currency) {
				betText.text = MainGame.playerBet.ToString("#0.00");
			} else if (GlobalVar.credit || GlobalVar.hybrid) {
				betText.text = MainGame.betLevel.ToString(string.Empty);
			}
	}

	/// <summary>
	/// Unsubscribing keeps the static event from holding a destroyed label.
	/// </summary>
	void OnDestroy () {
		MainGame.BetUpdated -= BetUpdated;
	}
}
