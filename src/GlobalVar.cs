/*
 * Holds shared game state as static fields that any script reads and writes directly, with no
 * object reference needed. The values outlive any single component. Nothing here enforces an order
 * of writes, so each flag means only what the code that sets and clears it makes it mean.
 */
using UnityEngine;

//variables that are assessable to any script
public static class GlobalVar
{
	/// <summary>
	/// Indexed by tile number minus one, so 80 entries cover tiles 1 to 80.
	/// </summary>
	public static bool[] selectNumbers = new bool[80];
	public static bool currency;
	public static bool credit;
	public static bool hybrid;
	public static float curDenom;
	public static int denomValue;
	public static bool destroy;
	/// <summary>
	/// Number of picked tiles, which Results uses to choose a paytable row; only 2 to 10 can pay.
	/// </summary>
	public static int selectCounter = 0;
	public static bool resetSelectCounter = false;
	/// <summary>
	/// Counted up by KenoTile.ColorRed. Results puts it back to 0 once a win is credited.
	/// </summary>
	public static int hitCount = 0;
	/// <summary>
	/// A value from 2 to 10 asks QuickPickNumbers for a quick pick of that size; it zeroes the
	/// value once served.
	/// </summary>
	public static int randomCount = 0;
	public static bool autoPlay = false;
	public static bool resetBalls = false;
	public static int ladybugCounter = 0;
	public static bool[] ladybugTile = new bool[80];
	public static int bonusCount = 0;
	public static bool feverMode = false;
	public static int feverCounter = 0;
	public static int feverTextOne = 0;
	public static int feverTextTwo = 0;
	public static float feverWin = 0f;
	public static float feverTotal = 0f;
	public static bool feverStop = false;
	public static bool feverPause = false;
	public static float curFeverWin= 0f;
	public static bool bonusSpin = false;
	public static float bonusWin= 0f;
	public static float coinWin = 0f;
	public static float bonusTotal= 0f;

	public static float addBonusWin= 0f;
	public static bool addBonusTotal = false;
	public static bool displayBadge = false;
	public static int  badgeMulti = 0;
	public static bool quickAdd = false;

	public static bool resetBet = false;
	/// <summary>
	/// Raised by Results only on a 10-of-10 hit.
	/// </summary>
	public static bool wonJp = false;
	/// <summary>
	/// CreditMeter.Start writes jackpotBet times curDenom times 250 here and resets its meter to
	/// this value after a collect.
	/// </summary>
	public static float startingJp = 0f;
	public static bool wonIris = false;
	public static bool wonIrisCredit = false;
	public static bool wonDaisy = false;
	public static bool wonDaisyCredit= false;
	public static bool addCredits = false;
	public static bool addWin = false;
	public static bool addCreditWin= false;
	public static bool clear = false;
	/// <summary>
	/// While true, CreditMeter.Start keeps the running jackpot total instead of resetting it.
	/// </summary>
	public static bool bonus = false;

}
