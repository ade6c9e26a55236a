/*
 * Runs the game through the host's Game object: each test makes a Game, optionally with a seed or
 * a starting coin, sends it text commands such as click, key, wait, set, type, toggle and choose,
 * and marks tiles. Assertions read shown text and on-screen state through Game, plus static values
 * such as MainGame.playerCredit and GlobalVar flags, directly. Credit is in dollars while bets and
 * wins are in credits, so at the default coin a 50-credit bet costs 0.5. Each test ends with
 * NoErrors, and some then start a fresh game in the same test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test for each job of the game (../shared/JOBS.md), played through the host's commands.
/// BallDraw.testing draws 1 to 20; LadybugController.bonusTesting and feverTesting aim the ladybugs
/// at drawn numbers.
/// </summary>
public class JobTests
{
	/// <summary>
	/// A game whose first draw has brought up the bonus wheel, which waits for a press.
	/// </summary>
	static Game AtTheWheel()
	{
		// Seed 4 with draws of 1 to 20 and ladybugs aimed for the bonus: marks 11 and 12 hit, and
		// after four seconds the wheel waits. The wheel test shows credit at 104.5 by then.
		var game = new Game(seed: 4);
		game.Do("set BallDraw testing true", "set Ladybugs bonusTesting true");
		game.Mark(11, 12);
		game.Do("key Space", "wait 4");
		return game;
	}

	/// <summary>
	/// Names of the active chips tagged "DenomChip", in the order Player.Objects lists them.
	/// </summary>
	static string[] Chips()
	{
		return Player.Objects.Where(go => go.tag == "DenomChip" && go.activeInHierarchy).Select(go => go.name).ToArray();
	}

	[Fact]
	public void CoinSizeMenuSetsTheCoinItsLimitsAndTheJackpot()
	{
		// With no coin chosen, the game opens on the coin menu showing only the four smallest
		// chips, with "MIN BET 25".
		var game = new Game(coin: null);
		Assert.True(game.Showing("CoinMenu"));
		Assert.Equal("MIN BET 25", game.Text("MinBet"));
		Assert.Equal(new[] { "Chip01_1c(Clone)", "Chip02_2c(Clone)", "Chip03_5c(Clone)", "Chip04_10c(Clone)" }, Chips());

		game.Do("click Chip04_10c", "wait 0.5");
		game.Mark(1, 2);
		Assert.False(game.Showing("CoinMenu"));
		Assert.Equal(0.10f, GlobalVar.curDenom);
		Assert.Equal(1000f, MainGame.maxBet);
		Assert.Equal(80f, Config.jackpotBet);
		Assert.Equal("50", game.Text("BetLabel"));
		// Two marks use Pays[0], whose top multiplier is 10, so a 50 bet shows 500 in Pays7.
		Assert.Equal("500", game.Text("Pays7"));
		Assert.Equal("2,000.00", game.Text("JackpotMeter"));
		Assert.Equal("MIN BET 500", game.Text("MinBet"));

		game.Do("click CoinButton", "wait 0.5");
		// Reopening the menu lists the current chip first.
		Assert.Equal("Chip04_10c(Clone)", Chips()[0]);
		game.NoErrors();
	}

	[Fact]
	public void ClickingATileMarksAndUnmarksIt()
	{
		var game = new Game();
		// On screen, a marked number shows with "*", as in "  5*".
		game.Mark(5, 6);
		Assert.Equal(new[] { 5, 6 }, game.Marks);
		Assert.Equal("2", game.Text("Marked"));
		Assert.Equal("PRESS PLAY TO START GAME", game.Text("BottomMessage"));
		Assert.Contains("  5*", game.Screen);

		game.Mark(5);
		Assert.Equal(new[] { 6 }, game.Marks);
		Assert.Equal("1", game.Text("Marked"));
		Assert.Equal("MARK KENO NUMBERS", game.Text("BottomMessage"));
		game.NoErrors();
	}

	[Fact]
	public void QuickPickReplacesTheMarksWithDistinctRandomNumbers()
	{
		var game = new Game();
		game.Mark(1, 2, 3);
		// Three marks are replaced by seven picks, and the select counter follows.
		game.Do("click QuickOpen", "wait 0.5");
		Assert.True(game.Showing("QuickMenu"));

		game.Do("click Pick7", "wait 0.2");
		Assert.Equal(7, game.Marks.Length);
		Assert.Equal(7, GlobalVar.selectCounter);

		game.Do("click QuickClose", "wait 0.5");
		Assert.False(game.Showing("QuickMenu"));
		game.NoErrors();
	}

	[Fact]
	public void ClearPicksRemovesAllMarks()
	{
		var game = new Game();
		game.Mark(4, 9, 70);
		game.Do("click Clear", "wait 0.2");
		Assert.Empty(game.Marks);
		Assert.Equal(0, GlobalVar.selectCounter);
		// Only the board's section, between "not marked):" and "balls:", is checked for "*".
		Assert.DoesNotContain("*", game.Screen.Split("not marked):")[1].Split("balls:")[0]);
		game.NoErrors();
	}

	[Fact]
	public void PlayTakesTheBetDrawsTwentyBallsAndPaysTheHits()
	{
		var game = new Game();
		game.Do("set BallDraw testing true");
		game.Mark(11, 12);
		// A 50-credit bet at the default coin takes 0.5, leaving 99.5.
		game.Do("click Play", "wait 0.4");
		Assert.Equal(99.5f, MainGame.playerCredit);

		game.WaitFor(() => MainGame.currentWin > 0);
		game.Do("wait 0.1");
		// Partway through, the win label is still counting toward 500.
		Assert.InRange(int.Parse(game.Text("Win")), 1, 499);
		game.Do("wait 2");
		string[] balls = Player.Objects.Select(go => go.GetComponent<KenoBall>()).Where(b => b != null).Select(b => b.sprite.sprite.name).ToArray();
		// Twenty distinct sprites mean no ball repeats. Since testing draws 1 to 20, both marks
		// hit, so 11 shows red.
		Assert.Equal(20, balls.Distinct().Count());
		Assert.Contains("red 11", balls);
		Assert.Contains(" 11X 12X", game.Screen);
		// Two of two pays 50 times 10, that is 500 credits, which is 5 dollars: 99.5 + 5 = 104.5.
		Assert.Equal(104.5f, MainGame.playerCredit);
		Assert.Equal("500", game.Text("Win"));
		game.Do("wait 1");
		Assert.Equal("$104.50", game.Text("Credit"));
		game.NoErrors();
	}

	[Fact]
	public void BetSteppingByTheCoinsStepWrapsAfterTheMaximum()
	{
		var game = new Game();
		game.Do("set BallDraw testing true");
		game.Mark(41, 42);
		game.Do("key B", "wait 0.3");
		// B steps the bet from 50 to 75, and Bet from 75 to 100; Pays7 then reads 100 times 10.
		Assert.Equal(75f, MainGame.betLevel);
		game.Do("click Bet", "wait 0.3");
		Assert.Equal(100f, MainGame.betLevel);
		Assert.Equal("100", game.Text("BetLabel"));
		Assert.Equal("1000", game.Text("Pays7"));

		game.Do("key M", "wait 3");
		Assert.Equal(1000f, MainGame.betLevel);
		// The maximum of 1000 credits costs 10 dollars. Marks 41 and 42 never hit draws of 1 to
		// 20, so credit falls from 100 to 90.
		Assert.Equal(90f, MainGame.playerCredit);
		game.Do("key B", "wait 0.3");
		// One step past the maximum wraps back to 50, a bet of 0.5.
		Assert.Equal(50f, MainGame.betLevel);
		Assert.Equal(0.5f, MainGame.playerBet);
		game.NoErrors();

		// M while the bonus wheel waits sets the maximum and plays once the wheel is done.
		game = AtTheWheel();
		game.Do("key M", "wait 3");
		Assert.True(game.Showing("BonusAssets"));
		// Credit stays at 104.5, because the maximum bet is not played while the wheel waits.
		Assert.Equal(104.5f, MainGame.playerCredit);
	}

	[Fact]
	public void AutoPlayDrawsUntilSwitchedOff()
	{
		var game = new Game();
		game.Do("set BallDraw testing true");
		game.Mark(41, 42);
		game.Do("click AutoPlay", "wait 7");
		Assert.True(MainGame.playerCredit <= 98.5f);
		// Each round raises the meters by a tenth of its bet, once.
		float rounds = (100f - MainGame.playerCredit) / 0.5f;
		Assert.Equal(200f + rounds * 0.05f, CreditMeter.total, 3);
		Assert.Equal(30f + rounds * 0.05f, IrisMeter.startingVal, 3);
		Assert.Equal(10f + rounds * 0.05f, DaisyMeter.startingVal, 3);

		game.Do("click AutoPlay", "wait 3");
		float credit = MainGame.playerCredit;
		game.Do("wait 5");
		// Credit no longer changes once autoplay is off, and the button shows green again.
		Assert.Equal(credit, MainGame.playerCredit);
		Assert.True(game.Showing("AutoPlayGreen"));
		game.NoErrors();

		// Switched on while the bonus wheel waits, it draws nothing until the wheel is done.
		game = AtTheWheel();
		game.Do("click AutoPlay", "wait 3");
		Assert.True(game.Showing("BonusAssets"));
		Assert.Equal(104.5f, MainGame.playerCredit);
	}

	[Fact]
	public void HelpShowsThePaytablePagesAndBetsThere()
	{
		var game = new Game();
		game.Do("click Help", "wait 0.3");
		Assert.True(game.Showing("PaytablePage"));
		// The shown columns match Pays: HelpColumn10's top value is 10000, and HelpColumn2's sixth
		// is 1.
		Assert.Contains("HelpColumn10/Pays7: 10000", game.Screen);
		Assert.Contains("HelpColumn2/Pays6: 1", game.Screen);

		game.Do("click NavForward", "click NavForward", "click NavForward", "click NavForward", "wait 0.1");
		Assert.True(game.Showing("HelpPage4"));
		// On page four, NavForward stops taking clicks.
		Assert.False(game.Clickable("NavForward"));
		game.Do("click NavBackward", "wait 0.1");
		Assert.True(game.Showing("HelpPage3"));

		game.Do("click HelpBetUp", "wait 0.3");
		// Betting on the help page moves the main bet from 50 to 75 and back to 50.
		Assert.Equal(75f, MainGame.betLevel);
		game.Do("click HelpBetDown", "wait 0.3");
		Assert.Equal(50f, MainGame.betLevel);

		game.Do("click CloseInfo", "wait 0.6");
		Assert.False(game.Showing("InfoPanel"));
		game.NoErrors();
	}

	[Fact]
	public void TwoLadybugsOnDrawnNumbersWithAWinStartTheBonusWheel()
	{
		var game = new Game(seed: 4);
		game.Do("set BallDraw testing true", "set Ladybugs bonusTesting true");
		game.Mark(11, 12);
		game.Do("key Space");
		// The wings close as the wheel comes and are set back to 90 degrees without swinging past.
		Transform wing = Player.Find("RightWing").transform;
		float widest = 0;
		// Over 320 frames, the right wing's largest angle must be 90 to two decimals, so it never
		// swings past its start.
		for (int i = 0; i < 320; i++)
		{
			Player.Frame();
			widest = System.Math.Max(widest, wing.eulerAngles.z);
		}
		Assert.Equal(90f, widest, 2);
		Assert.True(game.Showing("BonusAssets"));
		Assert.Equal(104.5f, MainGame.playerCredit);

		// Press is clicked until the bonus spin ends.
		while (GlobalVar.bonusSpin)
			game.Do("click Press", "wait 10");
		Assert.True(GlobalVar.badgeMulti >= 2);
		game.WaitFor(() => game.Showing("CoinFallShow"));
		Assert.Equal((500 * GlobalVar.badgeMulti).ToString(), game.Text("CoinWin"));
		game.WaitFor(() => MainGame.the.gameState != MainGame.STATE_BONUS);
		game.Do("wait 0.1");
		// The coin fall pays 500 times the multiplier in credits; with x3 that is 1500 credits, or
		// 15 dollars, giving 119.5.
		float credit = 104.5f + 5f * GlobalVar.badgeMulti;
		Assert.Equal(credit, MainGame.playerCredit);

		game.Do("click Play", "wait 0.5");
		Assert.Equal(credit - 0.5f, MainGame.playerCredit);
		game.NoErrors();

		// Space spins the wheel whether or not its frame has a fixed step.
		for (int frame = 0; frame < 6; frame++)
		{
			game = AtTheWheel();
			for (int i = 0; i < frame; i++)
				Player.Frame();
			game.Do("key Space");
			Assert.NotEqual(0, Player.Objects.Select(go => go.GetComponent<RotateWheel>()).First(w => w != null).count);
		}
	}

	[Fact]
	public void TheWheelCanStopOnEveryPetal()
	{
		var game = new Game();
		RotateWheel wheel = Player.Objects.Select(go => go.GetComponent<RotateWheel>()).First(w => w != null);
		// Over 1000 calls to StartSpin, randomPetal must take every value from 1 to 26.
		var targets = Enumerable.Range(0, 1000).Select(i =>
		{
			wheel.StartSpin();
			return (int)wheel.randomPetal;
		}).Distinct().OrderBy(p => p);
		Assert.Equal(Enumerable.Range(1, 26), targets);
	}

	[Fact]
	public void ThreeLadybugsGiveTenFreeFeverGamesPaidWhenTheyRunOut()
	{
		var game = new Game(seed: 11);
		game.Do("set BallDraw testing true", "set Ladybugs feverTesting true");
		game.Mark(11, 12);
		game.Do("key Space", "wait 4", "set Ladybugs feverTesting false");
		// Three ladybugs give ten free games, shown with the fever message, and the credit does
		// not move.
		Assert.Equal(10, GlobalVar.feverCounter);
		Assert.True(game.Showing("FeverMessage"));
		Assert.Equal(104.5f, MainGame.playerCredit);

		game.Do("key Space", "wait 3");
		Assert.Equal(104.5f, MainGame.playerCredit);
		// A free game's 500 goes to FeverWin, not to the credit.
		Assert.Equal("500", game.Text("FeverWin"));
		Assert.Contains("RainDrop(Clone)", game.Screen);

		game.WaitFor(() => GlobalVar.feverCounter == 0 && !GlobalVar.feverMode, 60f);
		// Ten wins of 500 make 5000 on the meter. That is 50 dollars, so credit goes from 104.5 to
		// 154.5.
		Assert.Equal("5000", game.Text("FeverMeterWin"));
		game.WaitFor(() => MainGame.playerCredit > 104.5f);
		Assert.Equal(154.5f, MainGame.playerCredit);
		game.NoErrors();
	}

	[Fact]
	public void AWheelDuringTheFeverGamesGivesItsBonusToTheFeverMeterOnce()
	{
		var game = new Game(seed: 6);
		game.Do("set BallDraw testing true", "set Ladybugs feverTesting true");
		game.Mark(11, 12, 13);
		game.Do("click Play", "wait 5", "set Ladybugs feverTesting false", "click Play");
		Assert.Equal(112f, MainGame.playerCredit);

		// Two wheels, x2 and x7, the second unloading as the fever games end, give their game's
		// 1250 back multiplied to the meter, and not through the coin fall; the total goes to the
		// credit.
		for (int i = 0; i < 14; i++)
			game.Do("wait 3", "click Press");
		Assert.Equal("21250", game.Text("FeverMeterWin"));
		// 21250 credits at a cent each is the 212.5 dollars added to the credit.
		Assert.Equal(112f + 212.5f, MainGame.playerCredit);
		game.NoErrors();
	}

	[Fact]
	public void TheJackpotMeterRisesAndTenOfTenPaysIt()
	{
		var game = new Game(seed: 5);
		game.Do("set BallDraw testing true");
		game.Mark(1, 2, 3, 4, 5, 6, 7, 8, 9, 10);
		// Two presses of B raise the bet from 50 to 100 credits, that is 1 dollar, so credit is 99
		// before the win. Ten of ten pays 100 times 10000 credits, or 10000 dollars, and the meter
		// rises from 200 by a tenth of the bet to 200.1.
		game.Do("key B", "wait 0.3", "key B", "wait 0.3", "key Space", "wait 4");
		Assert.Equal(200.1f, CreditMeter.total, 3);
		Assert.True(game.Showing("JackpotAssets"));
		Assert.Equal(99f + 10000f, MainGame.playerCredit);

		game.Do("click Jackpot", "wait 2");
		Assert.False(game.Showing("JackpotAssets"));
		// Collecting adds the meter's 200.1 to the credit and the win, and resets the meter to 0.
		Assert.Equal(99f + 10000f + 200.1f, MainGame.playerCredit, 2);
		Assert.Equal(10000f + 200.1f, MainGame.currentWin, 2);
		Assert.Equal(0f, CreditMeter.total);

		game.Do("click Play", "wait 0.5");
		Assert.Equal(10299.1f - 1f, MainGame.playerCredit, 2);
		game.NoErrors();
	}

	[Fact]
	public void IrisAndDaisyBonusesPayTheirMetersWhenTheyPassTheirTargets()
	{
		var game = new Game(seed: 5, coin: "Chip04_10c");
		game.Do("key M", "wait 0.3", "key Space", "wait 0.3", "key Space");
		// Two rounds at the 10c maximum of 100 dollars each raise each meter by 10 twice: Daisy
		// goes from 10 to 30 and Iris from 30 to 50.
		Assert.Equal(30f, DaisyMeter.startingVal);
		Assert.Equal(50f, IrisMeter.startingVal);
		game.WaitFor(() => game.Showing("DaisyAssets"));

		game.Do("click Daisy", "wait 1");
		Assert.Equal(130f, MainGame.playerCredit);
		// After its collect, the Daisy meter starts over at 10.00.
		Assert.Equal("10.00", game.Text("DaisyMeter"));
		Assert.False(game.Showing("DaisyAssets"));
		Assert.Equal(MainGame.STATE_SHOW_RESULTS, MainGame.the.gameState);

		// Sets the Iris bonus's randNumb to 45 before waiting for it to show.
		game.Do("set Iris randNumb 45");
		game.WaitFor(() => game.Showing("IrisAssets"));
		game.Do("click Iris", "wait 1");
		Assert.Equal(180f, MainGame.playerCredit);
		Assert.Equal("30.00", game.Text("IrisMeter"));
		Assert.Equal(MainGame.STATE_SHOW_RESULTS, MainGame.the.gameState);

		game.Mark(79, 80);
		game.Do("click Play", "wait 0.5");
		// At the maximum, one play takes 100 dollars, from 180 down to 80.
		Assert.Equal(80f, MainGame.playerCredit);
		game.NoErrors();
	}

	[Fact]
	public void SpeedAndVolumeButtonsCycle()
	{
		var game = new Game();
		game.Do("click Speed", "wait 0.1");
		// Speed cycles from 1.4 to 0.8, where Speed1 shows. Volume cycles from 1 to 0, where
		// Volume0 shows.
		Assert.Equal(1.4f, Time.timeScale);
		game.Do("click Speed", "wait 0.1");
		Assert.Equal(0.8f, Time.timeScale);
		Assert.True(game.Showing("Speed1"));

		game.Do("click Volume", "wait 0.1");
		Assert.Equal(1f, AudioListener.volume);
		game.Do("click Volume", "wait 0.1");
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(game.Showing("Volume0"));
		game.NoErrors();
	}

	[Fact]
	public void AddCreditsAddsAThousandWhileIdle()
	{
		var game = new Game();
		game.Do("click AddCredits", "wait 0.2");
		Assert.Equal(1100f, MainGame.playerCredit);

		game.Mark(41, 42);
		game.Do("key Space", "wait 0.5", "click AddCredits");
		// During a draw, AddCredits adds nothing, so only the 0.5 bet comes off 1100.
		Assert.Equal(1099.5f, MainGame.playerCredit);
		game.NoErrors();
	}

	[Fact]
	public void TheTopperChipPressesDownAndBlocksTheCoinButton()
	{
		var game = new Game();
		Vector3 bug = Player.Find("TopperLadybug").transform.position;
		game.Do("click TopperChip", "wait 1");
		Assert.True(Drop.topperDown);
		Assert.Equal(10.5f, Player.Find("TopperChip").transform.position.y);
		// While the topper chip is down, the coin button cannot be clicked; lifting it makes the
		// button clickable again.
		Assert.False(game.Clickable("CoinButton"));

		game.Do("click TopperChip", "wait 1");
		Assert.False(Drop.topperDown);
		Assert.True(game.Clickable("CoinButton"));
		game.Do("wait 3");
		// The topper ladybug must have moved away from its start.
		Assert.NotEqual(bug, Player.Find("TopperLadybug").transform.position);
		game.NoErrors();
	}

	[Fact]
	public void SettingsAreStoredPerCoinSizeAndKeptOverAReload()
	{
		var game = new Game();
		game.Do("key RightControl RightShift A", "key LeftControl LeftShift A", "wait 0.5");
		Assert.Equal("Config", Player.SceneName);
		// The settings screen opens with 25 in the Step field.
		Assert.Equal("25", Player.Find("Step").GetComponent<UnityEngine.UI.InputField>().text);

		game.Do("click Tab6", "wait 0.2", "type Step", "type Jackpot 20", "type StartBet 4", "toggle Enabled on", "wait 0.2");
		Assert.True(DenomMenuButton.toogle50C);
		game.Do("click OK", "wait 0.5");
		Assert.Equal("MainGame", Player.SceneName);
		// Enabling Tab6 adds the 50c chip to the coin menu.
		Assert.Contains("Chip06_50c(Clone)", Chips());

		game.Do("click Chip06_50c", "wait 0.5");
		Assert.Equal(20f, Config.jackpotBet);
		Assert.Equal(1f, MainGame.betIncrement);
		Assert.Equal(4f, MainGame.betLevel);
		// The 50c settings typed on the settings screen take effect when that chip is chosen: a
		// jackpot bet of 20, a step of 1 and a starting bet of 4.
		Assert.Equal("BET 20 FOR PROGRESSIVE JACKPOT", game.Text("TopMessage"));

		game.Do("key LeftControl LeftShift A", "wait 0.5", "click Cancel", "wait 1");
		Assert.Equal("MainGame", Player.SceneName);
		Assert.Equal(10f, Config.jackpotBet);
		Assert.Equal(1f, Config.startingBetLevel);
		game.NoErrors();
	}

	[Fact]
	public void DisplayModeShowsValuesAsCurrency()
	{
		var game = new Game();
		// Option 1 is Currency. At 10c, a 50-credit bet shows as 5.00, and its 2-mark top prize as
		// 50.00.
		game.Do("key LeftControl LeftShift A", "wait 0.5", "choose DisplayMode 1", "click OK", "wait 0.5", "click Chip04_10c", "wait 0.5");
		game.Mark(1, 2);
		Assert.Equal("5.00", game.Text("BetLabel"));
		Assert.Equal("50.00", game.Text("Pays7"));
		Assert.Equal("0.00", game.Text("FeverWin"));
		Assert.True(game.Showing("LargeCurrencySign") && !game.Showing("SmallCurrencySign") && !game.Showing("CreditCaption"));

		// From the jackpot bet up the top prize shows the jackpot mark; a help column below it
		// shows its prize.
		game.Do("key B", "key B", "click Help", "wait 0.5");
		// Two presses of B make the bet 100 credits, which reaches the 80 jackpot bet, so the top
		// prize shows "100.00 + JP".
		Assert.Equal("100.00 + JP", game.Text("Pays7"));
		Assert.Contains("HelpColumn2/Pays7: 3.00\n", game.Screen);
		game.Do("click CloseInfo", "wait 0.6", "key M", "wait 3", "click Help", "wait 0.5");
		// At the maximum of 1000 credits, or 100.00, the 2-mark column's top prize is 1000.00 with
		// the jackpot mark.
		Assert.Contains("HelpColumn2/Pays7: 1000.00 + JP\n", game.Screen);
		game.NoErrors();
	}
}
