/*
 * A click writes this tab's tabNumber into GlobalDenom.tabSelect, which ConfigTabs reads.
 */
using UnityEngine;

public class TabNumber : MonoBehaviour {

	public int tabNumber;

	void OnMouseDown () {

		GlobalDenom.tabSelect = tabNumber;

		Debug.Log (GlobalDenom.tabSelect);
	}
}
