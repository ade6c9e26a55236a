/*
 * Maps the dropdown index to the display mode every frame: 0 credit, 1 currency, 2 hybrid; any
 * other value leaves the flags unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameSettings : MonoBehaviour {

	public Dropdown drop;

	void Update () {

		if (drop.value == 0) {
			GlobalVar.currency = false;
			GlobalVar.credit = true;
			GlobalVar.hybrid = false;
		}

		if (drop.value == 1) {
			GlobalVar.currency = true;
			GlobalVar.credit = false;
			GlobalVar.hybrid = false;
		}
		if (drop.value == 2) {
			GlobalVar.currency = false;
			GlobalVar.credit = false;
			GlobalVar.hybrid = true;
		}
	}

}
