/*
 * Keeps ten denomination tabs in step with GlobalDenom.tabSelect, which TabNumber writes when a
 * tab is clicked. Every fixed step, ColorTabs first tints each tab green or grey from the matching
 * DenomMenuButton toggle. The switch then lifts the chosen tab's sprite above the rest, sets that
 * tab's selection flag and its matching update flag, and calls input.DisplayInput. The sprite
 * array is read at indexes 0 to 9, so it needs at least ten entries, ordered so that tab number n
 * sits at index n minus one.
 */
using UnityEngine;

public class ConfigTabs : MonoBehaviour {

	public ConfigInput input;
	/// <summary>
	/// Tab sprites in tab order: index n serves tab n+1 for both sorting order and colour.
	/// </summary>
	public SpriteRenderer[] sprite;

	/// <summary>
	/// Selection flags, one per tab; after any handled tabSelect at most one of them is true.
	/// </summary>
	public bool oneCent;
	public bool twoCents;
	public bool fiveCents;
	public bool tenCents;
	public bool twentyFiveCents;
	public bool fiftyCents;
	public bool oneDollar;
	public bool twoDollars;
	public bool fiveDollars;
	public bool tenDollars;

	/// <summary>
	/// Companion flags, set alongside the selection flags for tabs 1 to 10; tab 0 leaves them
	/// unchanged.
	/// </summary>
	public bool update1C;
	public bool update2C;
	public bool update5C;
	public bool update10C;
	public bool update25C;
	public bool update50C;
	public bool update1D;
	public bool update2D;
	public bool update5D;
	public bool update10D;

	/// <summary>
	/// Begins on the first tab, so the first FixedUpdate applies tab 1's layering and flags.
	/// </summary>
	void Start () {
		oneCent = true;
		// tabSelect is a shared static that TabNumber can overwrite at any time, and the next
		// fixed step follows the new value.
		GlobalDenom.tabSelect = 1;
	}
	
	/// <summary>
	/// Runs on each physics step rather than once per click, so DisplayInput is called again on
	/// every step while a tab from 1 to 10 is selected.
	/// </summary>
	void FixedUpdate () {
		ColorTabs ();

		// Values outside 0 to 10 match no case and change nothing beyond the colours set by
		// ColorTabs.
		switch (GlobalDenom.tabSelect) {
		// Tab 0 clears every selection flag but leaves the update flags and the sprite layering as
		// they were.
		case 0:
			oneCent = false;
			twoCents = false;
			fiveCents = false;
			tenCents = false;
			twentyFiveCents = false;
			fiftyCents = false;
			oneDollar = false;
			twoDollars = false;
			fiveDollars = false;
			tenDollars = false;
			break;
		// Cases 1 to 10 all follow one pattern: sprite index tabSelect minus one gets sorting
		// order 15, every other sprite gets 14, and only that tab's two flags are true.
		case 1:
			// Order 15 draws the selected tab over its neighbours at 14.
			sprite [0].sortingOrder = 15;
			sprite [1].sortingOrder = 14;
			sprite [2].sortingOrder = 14;
			sprite [3].sortingOrder = 14;
			sprite [4].sortingOrder = 14;
			sprite [5].sortingOrder = 14;
			sprite [6].sortingOrder = 14;
			sprite [7].sortingOrder = 14;
			sprite [8].sortingOrder = 14;
			sprite [9].sortingOrder = 14;
			// Every selection flag is written, so a tab picked earlier is cleared here.
			oneCent = true;
			twoCents = false;
			fiveCents = false;
			tenCents = false;
			twentyFiveCents = false;
			fiftyCents = false;
			oneDollar = false;
			twoDollars = false;
			fiveDollars = false;
			tenDollars = false;
			// The update flag mirrors the selection flag for the same tab.
			update1C = true;
			update2C = false;
			update5C = false;
			update10C = false;
			update25C = false;
			update50C = false;
			update1D = false;
			update2D = false;
			update5D = false;
			update10D = false;
			// Runs only after this step's flags and layering are set.
			input.DisplayInput ();
			break;
		// Tab 2 lifts sprite index 1 and sets the two-cent flags.
		case 2:
			sprite [0].sortingOrder = 14;
			sprite [1].sortingOrder = 15;
			sprite [2].sortingOrder = 14;
			sprite [3].sortingOrder = 14;
			sprite [4].sortingOrder = 14;
			sprite [5].sortingOrder = 14;
			sprite [6].sortingOrder = 14;
			sprite [7].sortingOrder = 14;
			sprite [8].sortingOrder = 14;
			sprite [9].sortingOrder = 14;
			oneCent = false;
			twoCents = true;
			fiveCents = false;
			tenCents = false;
			twentyFiveCents = false;
			fiftyCents = false;
			oneDollar = false;
			twoDollars = false;
			fiveDollars = false;
			tenDollars = false;
			update1C = false;
			update2C = true;
			update5C = false;
			update10C = false;
			update25C = false;
			update50C = false;
			update1D = false;
			update2D = false;
			update5D = false;
			update10D = false;
			input.DisplayInput ();
			break;
		// Tab 3 lifts sprite index 2 and sets the five-cent flags.
		case 3:
			sprite [0].sortingOrder = 14;
			sprite [1].sortingOrder = 14;
			sprite [2].sortingOrder = 15;
			sprite [3].sortingOrder = 14;
			sprite [4].sortingOrder = 14;
			sprite [5].sortingOrder = 14;
			sprite [6].sortingOrder = 14;
			sprite [7].sortingOrder = 14;
			sprite [8].sortingOrder = 14;
			sprite [9].sortingOrder = 14;
			oneCent = false;
			twoCents = false;
			fiveCents = true;
			tenCents = false;
			twentyFiveCents = false;
			fiftyCents = false;
			oneDollar = false;
			twoDollars = false;
			fiveDollars = false;
			tenDollars = false;
			update1C = false;
			update2C = false;
			update5C = true;
			update10C = false;
			update25C = false;
			update50C = false;
			update1D = false;
			update2D = false;
			update5D = false;
			update10D = false;
			input.DisplayInput ();
			break;
		case 4:
			// Worked example: tabSelect 4 lifts sprite index 3 to order 15 and sets tenCents and
			// update10C, clearing all other flags.
			sprite [0].sortingOrder = 14;
			sprite [1].sortingOrder = 14;
			sprite [2].sortingOrder = 14;
			sprite [3].sortingOrder = 15;
			sprite [4].sortingOrder = 14;
			sprite [5].sortingOrder = 14;
			sprite [6].sortingOrder = 14;
			sprite [7].sortingOrder = 14;
			sprite [8].sortingOrder = 14;
			sprite [9].sortingOrder = 14;
			oneCent = false;
			twoCents = false;
			fiveCents = false;
			tenCents = true;
			twentyFiveCents = false;
			fiftyCents = false;
			oneDollar = false;
			twoDollars = false;
			fiveDollars = false;
			tenDollars = false;
			update1C = false;
			update2C = false;
			update5C = false;
			update10C = true;
			update25C = false;
			update50C = false;
			update1D = false;
			update2D = false;
			update5D = false;
			update10D = false;
			input.DisplayInput ();
			break;
		// Tab 5 maps to index 4 and the twenty-five-cent flags.
		case 5:
			sprite [0].sortingOrder = 14;
			sprite [1].sortingOrder = 14;
			sprite [2].sortingOrder = 14;
			sprite [3].sortingOrder = 14;
			sprite [4].sortingOrder = 15;
			sprite [5].sortingOrder = 14;
			sprite [6].sortingOrder = 14;
			sprite [7].sortingOrder = 14;
			sprite [8].sortingOrder = 14;
			sprite [9].sortingOrder = 14;
			oneCent = false;
			twoCents = false;
			fiveCents = false;
			tenCents = false;
			twentyFiveCents = true;
			fiftyCents = false;
			oneDollar = false;
			twoDollars = false;
			fiveDollars = false;
			tenDollars = false;
			update1C = false;
			update2C = false;
			update5C = false;
			update10C = false;
			update25C = true;
			update50C = false;
			update1D = false;
			update2D = false;
			update5D = false;
			update10D = false;
			input.DisplayInput ();
			break;
		// Tab 6 maps to index 5 and the fifty-cent flags.
		case 6:
			sprite [0].sortingOrder = 14;
			sprite [1].sortingOrder = 14;
			sprite [2].sortingOrder = 14;
			sprite [3].sortingOrder = 14;
			sprite [4].sortingOrder = 14;
			sprite [5].sortingOrder = 15;
			sprite [6].sortingOrder = 14;
			sprite [7].sortingOrder = 14;
			sprite [8].sortingOrder = 14;
			sprite [9].sortingOrder = 14;
			oneCent = false;
			twoCents = false;
			fiveCents = false;
			tenCents = false;
			twentyFiveCents = false;
			fiftyCents = true;
			oneDollar = false;
			twoDollars = false;
			fiveDollars = false;
			tenDollars = false;
			update1C = false;
			update2C = false;
			update5C = false;
			update10C = false;
			update25C = false;
			update50C = true;
			update1D = false;
			update2D = false;
			update5D = false;
			update10D = false;
			input.DisplayInput ();
			break;
		// From tab 7 on, the flags name dollar values: index 6 goes with oneDollar and update1D.
		case 7:
			sprite [0].sortingOrder = 14;
			sprite [1].sortingOrder = 14;
			sprite [2].sortingOrder = 14;
			sprite [3].sortingOrder = 14;
			sprite [4].sortingOrder = 14;
			sprite [5].sortingOrder = 14;
			sprite [6].sortingOrder = 15;
			sprite [7].sortingOrder = 14;
			sprite [8].sortingOrder = 14;
			sprite [9].sortingOrder = 14;
			oneCent = false;
			twoCents = false;
			fiveCents = false;
			tenCents = false;
			twentyFiveCents = false;
			fiftyCents = false;
			oneDollar = true;
			twoDollars = false;
			fiveDollars = false;
			tenDollars = false;
			update1C = false;
			update2C = false;
			update5C = false;
			update10C = false;
			update25C = false;
			update50C = false;
			update1D = true;
			update2D = false;
			update5D = false;
			update10D = false;
			input.DisplayInput ();
			break;
		// Tab 8 maps to index 7 and the two-dollar flags.
		case 8:
			sprite [0].sortingOrder = 14;
			sprite [1].sortingOrder = 14;
			sprite [2].sortingOrder = 14;
			sprite [3].sortingOrder = 14;
			sprite [4].sortingOrder = 14;
			sprite [5].sortingOrder = 14;
			sprite [6].sortingOrder = 14;
			sprite [7].sortingOrder = 15;
			sprite [8].sortingOrder = 14;
			sprite [9].sortingOrder = 14;
			oneCent = false;
			twoCents = false;
			fiveCents = false;
			tenCents = false;
			twentyFiveCents = false;
			fiftyCents = false;
			oneDollar = false;
			twoDollars = true;
			fiveDollars = false;
			tenDollars = false;
			update1C = false;
			update2C = false;
			update5C = false;
			update10C = false;
			update25C = false;
			update50C = false;
			update1D = false;
			update2D = true;
			update5D = false;
			update10D = false;
			input.DisplayInput ();
			break;
		// Tab 9 maps to index 8 and the five-dollar flags.
		case 9:
			sprite [0].sortingOrder = 14;
			sprite [1].sortingOrder = 14;
			sprite [2].sortingOrder = 14;
			sprite [3].sortingOrder = 14;
			sprite [4].sortingOrder = 14;
			sprite [5].sortingOrder = 14;
			sprite [6].sortingOrder = 14;
			sprite [7].sortingOrder = 14;
			sprite [8].sortingOrder = 15;
			sprite [9].sortingOrder = 14;
			oneCent = false;
			twoCents = false;
			fiveCents = false;
			tenCents = false;
			twentyFiveCents = false;
			fiftyCents = false;
			oneDollar = false;
			twoDollars = false;
			fiveDollars = true;
			tenDollars = false;
			update1C = false;
			update2C = false;
			update5C = false;
			update10C = false;
			update25C = false;
			update50C = false;
			update1D = false;
			update2D = false;
			update5D = true;
			update10D = false;
			input.DisplayInput ();
			break;
		// The last tab uses index 9, the highest index this class reads from sprite.
		case 10:
			sprite [0].sortingOrder = 14;
			sprite [1].sortingOrder = 14;
			sprite [2].sortingOrder = 14;
			sprite [3].sortingOrder = 14;
			sprite [4].sortingOrder = 14;
			sprite [5].sortingOrder = 14;
			sprite [6].sortingOrder = 14;
			sprite [7].sortingOrder = 14;
			sprite [8].sortingOrder = 14;
			sprite [9].sortingOrder = 15;
			oneCent = false;
			twoCents = false;
			fiveCents = false;
			tenCents = false;
			twentyFiveCents = false;
			fiftyCents = false;
			oneDollar = false;
			twoDollars = false;
			fiveDollars = false;
			tenDollars = true;
			update1C = false;
			update2C = false;
			update5C = false;
			update10C = false;
			update25C = false;
			update50C = false;
			update1D = false;
			update2D = false;
			update5D = false;
			update10D = true;
			input.DisplayInput ();
			break;
		}
	}

	/// <summary>
	/// Colours come from the DenomMenuButton toggles and not from tabSelect, so the selected tab
	/// can still be grey while others are green.
	/// </summary>
	void ColorTabs(){
		// Toggles 1C through 10D line up with sprite indexes 0 through 9.
		if (DenomMenuButton.toogle1C) {
			sprite [0].color = Color.green;
		} else {
			sprite [0].color = Color.grey;
		}
		if (DenomMenuButton.toogle2C) {
			sprite [1].color = Color.green;
		} else {
			sprite [1].color = Color.grey;
		}
		if (DenomMenuButton.toogle5C) {
			sprite [2].color = Color.green;
		} else {
			sprite [2].color = Color.grey;
		}
		if (DenomMenuButton.toogle10C) {
			sprite [3].color = Color.green;
		} else {
			sprite [3].color = Color.grey;
		}
		if (DenomMenuButton.toogle25C) {
			sprite [4].color = Color.green;
		} else {
			sprite [4].color = Color.grey;
		}
		if (DenomMenuButton.toogle50C) {
			sprite [5].color = Color.green;
		} else {
			sprite [5].color = Color.grey;
		}
		if (DenomMenuButton.toogle1D) {
			sprite [6].color = Color.green;
		} else {
			sprite [6].color = Color.grey;
		}
		if (DenomMenuButton.toogle2D) {
			sprite [7].color = Color.green;
		} else {
			sprite [7].color = Color.grey;
		}
		if (DenomMenuButton.toogle5D) {
			sprite [8].color = Color.green;
		} else {
			sprite [8].color = Color.grey;
		}
		if (DenomMenuButton.toogle10D) {
			sprite [9].color = Color.green;
		} else {
			sprite [9].color = Color.grey;
		}
	}

}
