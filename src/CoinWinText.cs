/*
 * Shows GlobalVar.coinWin each frame as a whole number; zero shows blank.
 */
using UnityEngine;

public class CoinWinText : MonoBehaviour {

	TextMesh winText;

	void Start () {
		winText = GetComponent<TextMesh> ();
	}
	
	void Update () {
		winText.text = (GlobalVar.coinWin).ToString ("#");
	}
}
