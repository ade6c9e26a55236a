/*
 * Pages through the paytable and four help pages. navDirection is static and shared by every
 * instance; it picks the page, and Controller shows that page each frame. A button with
 * navChangeDirection 1 moves forward, and one with -1 moves back.
 */
using UnityEngine;

public class HelpNavigation : MonoBehaviour {
	public GameObject paytable;
	public GameObject help1;
	public GameObject help2;
	public GameObject help3;
	public GameObject help4;

	public static int navDirection;
	public int navChangeDirection = 1;

	public void Start () {
		navDirection = 0;																			//default to first help page
	}

	public void Update () {
		Controller ();
	}

	void OnMouseDown () {
		Debug.Log ("Pressed");
		PressAction ();
	}

	public void PressAction () {
		// The value is clamped to 0–4 before the step is applied; NavBackward and NavForward turn
		// off their colliders at 0 and 4.
		if (navDirection >= 4) {
				navDirection = 4;
		}
		if (navDirection <= 0) {
				navDirection = 0;
		}
		if (navChangeDirection == 1){
				navDirection++;
				SoundsManager.the.help.Play ();
		}
		if (navChangeDirection == -1) {
				navDirection--;
				SoundsManager.the.help.Play ();
		}
	}

	public void Controller () {
		switch (navDirection) {
			// Each case hides only the pages next to it, which matches pages changing one step at
			// a time.
			case 0:
				paytable.SetActive (true);
				help1.SetActive (false);
				help2.SetActive (false);
				help3.SetActive (false);
				help4.SetActive (false);
				break;
			case 1:
				paytable.SetActive (false);
				help1.SetActive (true);
				help2.SetActive (false);
				break;
			case 2:
				help1.SetActive (false);
				help2.SetActive (true);
				help3.SetActive (false);
				break;
			case 3:
				help2.SetActive (false);
				help3.SetActive (true);
				help4.SetActive (false);
				break;
			case 4:
				help3.SetActive (false);
				help4.SetActive (true);
				break;
		};
	}
}
