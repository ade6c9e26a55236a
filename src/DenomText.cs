/*
 * Writes a minimum bet label each frame. The # in the format is replaced by MainGame.minBet × 100,
 * so a minBet of 0.25 reads MIN BET 25.
 */
using UnityEngine;

public class DenomText : MonoBehaviour
{
	private TextMesh denomText;
	public float count;

	void Start ()
	{
	    denomText = GetComponent<TextMesh>();
	}
	
	void Update ()
	{
		count = MainGame.minBet*100;
		if(GlobalVar.curDenom == 0)
		{
	        denomText.text = count.ToString("MIN BET 25");
	    }
	    else
        {
		    denomText.text = count.ToString("MIN BET #");
	    }
	}
}
