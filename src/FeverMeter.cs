/*
 * Shows the fever counts and the fever win each frame, as money with two decimals in currency
 * mode, or as credits (win times 100) in credit or hybrid mode.
 */
using UnityEngine;

public class FeverMeter : MonoBehaviour {

	public TextMesh currentFever;
	public TextMesh totalFever;
	public TextMesh feverValue;

	public float countUp;

	void Start () {
	}
	
	void Update () {

		currentFever.text = (GlobalVar.feverTextOne).ToString ("#");
		totalFever.text = (GlobalVar.feverTextTwo).ToString ("#");

		if (GlobalVar.currency) {
			countUp = GlobalVar.feverWin;
			feverValue.text = (GlobalVar.feverWin).ToString ("#0.00");
		} else if (GlobalVar.credit || GlobalVar.hybrid) {
			// For example, a feverWin of 1.25 displays as 125.
			countUp = GlobalVar.feverWin * 100;
			feverValue.text = (countUp).ToString ("#0");
		}
	}
}
