/*
 * Xunit tests that drive a Game through scripted commands and marks, then check static game state:
 * MainGame's credit and state, GlobalVar's mark count and the Paytable singleton.
 */
using System.Linq;
using Xunit;

/// <summary>
/// The rules the jobs rest on: the pay for marks and hits, when a draw may start, the most marks,
/// and the paytable's win levels.
/// </summary>
public class RuleTests
{
	[Theory]
	[InlineData(new[] { 1, 41 }, 1f)]
	[InlineData(new[] { 1, 2, 3, 41, 42 }, 3f)]
	[InlineData(new[] { 1, 2, 3, 4, 41, 42, 43, 44, 45, 46 }, 1f)]
	[InlineData(new[] { 1, 41, 42 }, 0f)]
	public void ADrawPaysTheBetTimesTheMultiplierForItsMarksAndHits(int[] marks, float multiplier)
	{
		var game = new Game();
		game.Do("set BallDraw testing true");
		game.Mark(marks);
		game.Do("click Play", "wait 3");
		// The expected credit is 99.5 plus half the multiplier, so a multiplier of three gives 101
		// and zero gives 99.5.
		Assert.Equal(99.5f + 0.5f * multiplier, MainGame.playerCredit);
	}

	[Fact]
	public void NoDrawStartsWithFewerThanTwoMarksOrTooLittleCredit()
	{
		var game = new Game(coin: "Chip04_10c");
		game.Do("set BallDraw testing true");
		game.Mark(41);
		Assert.False(game.Clickable("Play"));
		game.Do("key Space", "wait 0.5");
		Assert.Equal(MainGame.STATE_IDLE, MainGame.the.gameState);

		game.Mark(42);
		game.Do("key M", "wait 3");
		// Credit is 0 after key M, so the later Space must leave the game idle for lack of credit
		// rather than of marks.
		Assert.Equal(0f, MainGame.playerCredit);
		game.Do("key Space", "wait 0.5");
		Assert.Equal(MainGame.STATE_IDLE, MainGame.the.gameState);
		Assert.Equal(0f, MainGame.playerCredit);
	}

	[Fact]
	public void AtMostTenNumbersAreMarked()
	{
		var game = new Game();
		game.Mark(Enumerable.Range(1, 11).ToArray());
		Assert.Equal(10, GlobalVar.selectCounter);
		// The eleventh mark is refused, so only 1 to 10 stay.
		Assert.Equal(Enumerable.Range(1, 10), game.Marks);
	}

	[Fact]
	public void ThePaytableFollowsTheMarksAndAWinLevelPaysOnce()
	{
		var game = new Game();
		game.Mark(7);
		Assert.All(Paytable.the.GetMultipliers(), m => Assert.Equal(0, m));

		game.Mark(8);
		Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_8);
		Assert.Equal(10, Paytable.the.GetCurrentWinMultiplier());
		// A second read returns 0, so the level pays only once.
		Assert.Equal(0, Paytable.the.GetCurrentWinMultiplier());
		Paytable.the.SetCurrentWin(Wins.WIN_LEVEL_7);
		Paytable.the.ResetWins();
		// ResetWins clears level 7 before it is read.
		Assert.Equal(0, Paytable.the.GetCurrentWinMultiplier());
	}
}
