/*
 * Supplies paytable multipliers as an eight-entry array, rebuilt every Update: entry 0 is always 0
 * and entries 1–7 come from fields one to seven.
 */
using UnityEngine;

public class HelpPaytable : MonoBehaviour {

	public int one;
	public int two;
	public int three;
	public int four;
	public int five;
	public int six;
	public int seven;
	
	//Create private variables to set the balls that match.
	[Header("Multipliers")]
	private int[] prizeMultipliers = new int[8];

	void Update () {
		GetPrizeTitles();
	}

	public void GetPrizeTitles () {
		prizeMultipliers = new int[] {0, one, two, three, four, five, six, seven};
	}

	public int[] GetMultipliers () {
		return prizeMultipliers;
	}
}
