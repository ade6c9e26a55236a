using UnityEngine;

/// <summary>
/// The paytable of the game: for the current number of marks, the multipliers of the help page's
/// column for that many marks, indexed by Wins, and the win level of the draw being checked.
/// </summary>
public class Paytable : MonoBehaviour
{
	public static Paytable the;

	/// <summary>
	/// The help page's paytable columns, one per number of marks from 2 to 10.
	/// </summary>
	public HelpBetZone[] columns;

	bool hasWin;
	Wins currentWin;

	void Awake()
	{
		the = this;
	}

	/// <summary>
	/// Eight multipliers indexed by Wins; all zero with fewer than 2 marks.
	/// </summary>
	public int[] GetMultipliers()
	{
		foreach (HelpBetZone column in columns)
		{
			if (column.markedVal == GlobalVar.selectCounter)
				return column.help.GetMultipliers();
		}
		return new int[(int)Wins.WINS_NO];
	}

	/// <summary>
	/// Results sets the level that the draw's hits pay.
	/// </summary>
	public void SetCurrentWin(Wins win)
	{
		currentWin = win;
		hasWin = true;
	}

	/// <summary>
	/// The multiplier of the level set for the draw being checked, 0 when none. A level pays once.
	/// </summary>
	public int GetCurrentWinMultiplier()
	{
		if (!hasWin)
			return 0;
		hasWin = false;
		return GetMultipliers()[(int)currentWin];
	}

	public void ResetWins()
	{
		hasWin = false;
	}
}
