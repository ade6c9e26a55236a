/*
 * A single denomination chip. Pressing it stores its select value in GlobalVar.denomValue and
 * starts paytable updates. Releasing it destroys every object tagged DenomChip on the next physics
 * step. While updatePaytable is set, each step requests a bet reset and sets both credit meter
 * values.
 */
using UnityEngine;

public class DenomChipButton : MonoBehaviour
{
	public int select;
	public bool destroy;
	public GameObject[] chips;
	public bool updatePaytable;
	
	void FixedUpdate()
	{
		if(destroy)
		{
			foreach (GameObject go in GameObject.FindGameObjectsWithTag("DenomChip"))
			{
				Destroy(go);
				// The local Destroy only clears the flag, so the sweep runs a single time.
				Destroy();
			}
		}
		
		if(updatePaytable)
		{
			GlobalVar.resetBet = true;
			// The meter value is jackpotBet × curDenom × 250, and countUp is given the same value.
			CreditMeter.total = (Config.jackpotBet*GlobalVar.curDenom)*250;
			CreditMeter.countUp = (Config.jackpotBet*GlobalVar.curDenom)*250;
		}
	}

	void OnMouseDown()
	{
		GlobalVar.denomValue = select;
		
		SoundsManager.the.denomChipSound.Play();
		updatePaytable = true;
	}
	
	void OnMouseUp()
	{
		destroy = true;
		GlobalVar.destroy = true;
	}

	void Destroy()
	{
		destroy = false;
	}
}
