using UnityEngine;

public class MainMsg : MonoBehaviour {
	public TextMesh tMsgText;
	public TextMesh bMsgText;
	
	void Start () {
		
	}
	
	void Update () {
		tMsgText.text = "BET "+Config.jackpotBet+" FOR PROGRESSIVE JACKPOT";
		// Two marks, the least a draw takes, switch the prompt to play.
		if(GlobalVar.selectCounter <= 1) {
			bMsgText.text = "MARK KENO NUMBERS";
		} else {
			bMsgText.text = "PRESS PLAY TO START GAME";
		}
	}
}
