// The game's two scenes, MainGame and Config, built in code as the Unity editor would have saved
// them: every object, its components and the values a person would set in the inspector. Unity's
// scene files are not part of the project, so the host builds the scenes here. Images are blank
// placeholders with names; sounds are silent.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Ten coin sizes in ascending order. Index i here lines up with CoinValues[i] and
	/// ChipTexts[i], and the same order names the chips, the coin sprites and the Config scene's
	/// tabs. All three arrays must keep the same length and order.
	/// </summary>
	public static readonly string[] CoinNames = { "1c", "2c", "5c", "10c", "25c", "50c", "1d", "2d", "5d", "10d" };
	/// <summary>
	/// Dollar value of each coin, written into its chip text's number field; for example, index 4
	/// gives 0.25 for "25c".
	/// </summary>
	static readonly float[] CoinValues = { .01f, .02f, .05f, .10f, .25f, .50f, 1f, 2f, 5f, 10f };
	/// <summary>
	/// A label component type for each coin. It is added by Type, and then its public field named
	/// number is set through reflection, so each type needs a public field called number that
	/// accepts a float.
	/// </summary>
	static readonly Type[] ChipTexts = { typeof(OneCentChip), typeof(TwoCentChip), typeof(FiveCentChip), typeof(TenCentChip), typeof(TwentyFiveCentChip), typeof(FiftyCentChip), typeof(OneDollarChip), typeof(TwoDollarChip), typeof(FiveDollarChip), typeof(TenDollarChip) };

	/// <summary>
	/// The paytable's multipliers for 2 to 10 marks, in HelpPaytable's fields one to seven
	/// (WIN_LEVEL_2 to WIN_LEVEL_8).
	/// </summary>
	static readonly int[][] Pays =
	{
		new[] { 0, 0, 0, 0, 0, 1, 10 },
		new[] { 0, 0, 0, 0, 0, 2, 25 },
		new[] { 0, 0, 0, 0, 1, 5, 50 },
		new[] { 0, 0, 0, 0, 3, 15, 200 },
		new[] { 0, 0, 0, 1, 5, 50, 1000 },
		new[] { 0, 0, 1, 2, 15, 100, 2000 },
		new[] { 0, 1, 2, 10, 50, 500, 5000 },
		new[] { 0, 1, 5, 25, 200, 2000, 8000 },
		new[] { 1, 2, 15, 50, 500, 2500, 10000 },
	};

	/// <summary>
	/// The petals of the bonus wheel, in ScalePetal's order 1 to 26.
	/// </summary>
	public static readonly string[] Petals =
	{
		"SmCenter", "RightOne", "RightTwo", "RightThree", "RightFour", "RightFive", "RightSix", "RightSeven",
		"RightEight", "RightNine", "RightTen", "RightEleven", "RightTwelve", "TopCenter", "LeftTwelve",
		"LeftEleven", "LeftTen", "LeftNine", "LeftEight", "LeftSeven", "LeftSix", "LeftFive", "LeftFour",
		"LeftThree", "LeftTwo", "LeftOne",
	};

	/// <summary>
	/// The objects a person sees as panels, menus and celebrations, for the host's screen.
	/// </summary>
	public static readonly string[] Panels =
	{
		"CoinMenu", "InfoPanel", "PaytablePage", "HelpPage1", "HelpPage2", "HelpPage3", "HelpPage4", "QuickMenu",
		"BonusAssets", "CoinFallShow", "FeverBG", "FeverMessage", "FeverMeter1", "FeverMeter2", "FeverMeter3",
		"RainMeter", "JackpotAssets", "IrisAssets", "DaisyAssets", "AutoPlayOn", "AutoPlayGreen", "AutoPlayRed",
		"GameOver", "Speed1", "Speed2", "Speed3", "Volume0", "Volume1", "Volume2", "Volume3",
		"SmallCurrencySign", "LargeCurrencySign", "CreditCaption",
	};

	/// <summary>
	/// Maps each scene's name to the method that builds it. A new dictionary is made on every read,
	/// so a caller that changes it changes only its own copy. The tests expect Player.SceneName to
	/// read these same keys, "MainGame" and "Config".
	/// </summary>
	public static IDictionary<string, Action> All
	{
		get { return new Dictionary<string, Action> { { "MainGame", MainGame }, { "Config", Config } }; }
	}

	/// <summary>
	/// Builds every object of the main game with fields set directly, wiring each component to the
	/// others by reference. Where the comments below say one object comes before another, the order
	/// in which objects and components are created is part of the behaviour, so moving blocks
	/// around can change it.
	/// </summary>
	public static void MainGame()
	{
		// Every public AudioSource field of SoundsManager gets its own child object named after
		// the field. An AudioSource field added to SoundsManager is therefore filled with no
		// change here.
		var sounds = Make("Sounds", 0, 0).AddComponent<SoundsManager>();
		foreach (FieldInfo f in typeof(SoundsManager).GetFields())
			if (f.FieldType == typeof(AudioSource))
				f.SetValue(sounds, Make(f.Name, 0, 0, sounds.transform).AddComponent<AudioSource>());

		// Coin size: the coin button opens the menu of chips, one prefab per coin size.
		GameObject coinButton = Button("CoinButton", -7f, -5f, 1.2f, 1.2f);
		var config = Make("Config", 0, 0).AddComponent<Config>();
		var denom = Make("Denom", 0, 0).AddComponent<DenomController>();
		var denomMenu = coinButton.AddComponent<DenomMenuButton>();
		// Config, the denomination controller and the coin menu each hold references to the
		// others. These links are set by hand in both directions, so every one must stay assigned.
		config.denom = denom;
		denom.denomMenu = denomMenu;
		denom.sprite = coinButton.AddComponent<SpriteRenderer>();
		// One coin sprite per CoinNames entry, named "coin 1c" to "coin 10d", so denomSprites[i]
		// belongs to chip i.
		denom.denomSprites = CoinNames.Select(n => new Sprite("coin " + n)).ToArray();
		denomMenu.denom = denom;
		// Reads back the BoxCollider2D that Button added to the coin button.
		denomMenu.buttonCollider = coinButton.GetComponent<BoxCollider2D>();
		// The three lists start empty rather than null.
		denomMenu.denomButtons = new List<GameObject>();
		denomMenu.sortedList = new List<GameObject>();
		denomMenu.curDenom = new List<GameObject>();
		// The menu's backdrop is the object named CoinMenu, which is what the tests check with
		// Showing("CoinMenu").
		denomMenu.blackOut = Make("CoinMenu", 0, 0);
		Label("MinBet", -7f, -5.8f).gameObject.AddComponent<DenomText>();
		var chips = new GameObject[10];
		for (int i = 0; i < 10; i++)
		{
			// With i = 3 the name is "Chip04_10c". The "00" format keeps the numbers two digits
			// wide, from 01 to 10.
			GameObject chip = Button("Chip" + (i + 1).ToString("00") + "_" + CoinNames[i], 0, 0, 2f, 2f);
			// JobTests.Chips finds the menu's chips by this tag.
			chip.tag = "DenomChip";
			chip.AddComponent<SpriteRenderer>().sprite = new Sprite("chip " + CoinNames[i]);
			var chipButton = chip.AddComponent<DenomChipButton>();
			// select runs from 1 to 10, one more than the chip's index in CoinNames.
			chipButton.select = i + 1;
			chipButton.chips = new GameObject[0];
			TextMesh chipJackpot = Label("ChipJackpot", 0, -0.6f, chip.transform);
			// The label gets the chip text type for its coin, and that type's number field gets
			// the coin's value; for i = 4 this is TwentyFiveCentChip with number 0.25.
			Component chipText = chipJackpot.gameObject.AddComponent(ChipTexts[i]);
			ChipTexts[i].GetField("number").SetValue(chipText, CoinValues[i]);
			// Player.Prefab is given the built chip, and what it returns is kept as the menu's
			// chip. The tests see the menu's chips named "Chip04_10c(Clone)" and so on.
			chips[i] = Player.Prefab(chip);
		}
		// Each named field takes the chip at its CoinNames index, from 1c up to 10d.
		denomMenu.oneCent = chips[0];
		denomMenu.twoCents = chips[1];
		denomMenu.fiveCents = chips[2];
		denomMenu.tenCents = chips[3];
		denomMenu.twentyFiveCents = chips[4];
		denomMenu.fiftyCents = chips[5];
		denomMenu.oneDollar = chips[6];
		denomMenu.twoDollars = chips[7];
		denomMenu.fiveDollars = chips[8];
		denomMenu.tenDollars = chips[9];

		// The paytable's data stays active; the help page shows its columns.
		var paytable = Make("Paytable", 0, 0).AddComponent<Paytable>();
		// Nine children, "Paytable2" to "Paytable10", one per count of marks. Index i means i + 2
		// marks and reads row Pays[i]. For example, i = 8 is "Paytable10", whose seven is 10000,
		// the value the help test reads as "HelpColumn10/Pays7: 10000".
		var helpPaytables = new HelpPaytable[9];
		for (int i = 0; i < 9; i++)
		{
			var help = Make("Paytable" + (i + 2), 0, 0, paytable.transform).AddComponent<HelpPaytable>();
			int[] pays = Pays[i];
			help.one = pays[0];
			help.two = pays[1];
			help.three = pays[2];
			help.four = pays[3];
			help.five = pays[4];
			help.six = pays[5];
			help.seven = pays[6];
			helpPaytables[i] = help;
		}

		// Fever, the board's colours, the tiles and the results come before the draw: Space and
		// play then start the free games in fever, a tile that hit in the last draw counts again,
		// and the tiles see the end of a draw before the next one starts at once.
		var fever = Make("Fever", 0, 0).AddComponent<FeverGame>();
		// The BallDraw object is created ahead of the board, but its BallDraw component is added
		// only after the tiles and Results exist.
		GameObject drawObject = Make("BallDraw", 0, 0);
		var eval = Make("Board", 0, 0).AddComponent<EvaluateSelections>();
		// One flag per keno number; number n uses index n - 1.
		eval.numbers = new bool[80];
		// Sprite names run from "red 1" to "red 80", and the same for purple. The play test looks
		// for "red 11" among the drawn balls.
		eval.redKenoBalls = Enumerable.Range(1, 80).Select(n => new Sprite("red " + n)).ToArray();
		eval.purpleKenoBalls = Enumerable.Range(1, 80).Select(n => new Sprite("purple " + n)).ToArray();
		eval.kenoTile = new KenoTile[80];
		for (int i = 0; i < 80; i++)
		{
			// Ten tiles per row: i % 10 gives the column and i / 10 the row. Tile 1 (i = 0) sits
			// at (-4.5, 3) and tile 80 (i = 79) at (4.5, -4). Each 0.9 collider leaves a 0.1 gap
			// on a grid with a step of 1.
			GameObject tileObject = Button("Tile" + (i + 1), -4.5f + i % 10, 3f - i / 10, 0.9f, 0.9f);
			var tile = tileObject.AddComponent<KenoTile>();
			tile.eval = eval;
			tile.tile = tileObject.AddComponent<SpriteRenderer>();
			tile.border = Make("Border", 0, 0, tileObject.transform).AddComponent<SpriteRenderer>();
			tile.number = Label("Number", 0, 0, tileObject.transform, (i + 1).ToString());
			// counter is the zero-based index, while the label shows i + 1.
			tile.counter = i;
			eval.kenoTile[i] = tile;
		}
		var results = Make("Results", 0, 0).AddComponent<Results>();
		var draw = drawObject.AddComponent<BallDraw>();
		eval.draw = draw;
		// The tiles get their back-reference here, because BallDraw did not exist yet when they
		// were built.
		foreach (KenoTile tile in eval.kenoTile)
			tile.draw = draw;
		draw.re = results;
		draw.eval = eval;
		draw.fever = fever;
		// Library makes a new array on every call, so the draw and the ladybugs each hold their
		// own 80 entries, built from the same purple sprites.
		draw.kenoBallLibrary = Library(eval.purpleKenoBalls);
		// Twenty empty slots, one for each ball of a draw.
		draw.ballDraw = Blanks(20);
		draw.playAgain = true;
		draw.chuteOpen = Make("ChuteOpen", 0, 5.5f);
		draw.gameOver = Make("GameOver", 0, 5.5f);
		draw.messages = Make("Messages", 0, -3.6f);
		draw.autoPlay = Make("AutoPlayOn", 4.5f, -5f);
		draw.quickClear = Make("QuickClear", 0, 0);
		draw.KenoBalls = new Animator[20];
		for (int i = 0; i < 20; i++)
		{
			// The twenty balls sit in one row at y 4.6, from x -4.75 to 4.75 in steps of 0.5.
			// Their delay1 grows by 0.03 per ball, so ball 20 gets 0.57.
			GameObject ballObject = Make("Ball" + (i + 1), -4.75f + i * 0.5f, 4.6f);
			var ball = ballObject.AddComponent<KenoBall>();
			ball.draw = draw;
			ball.sprite = ballObject.AddComponent<SpriteRenderer>();
			ball.delay1 = 0.03f * i;
			ball.spriteCount = i;
			draw.KenoBalls[i] = ballObject.AddComponent<Animator>();
		}

		var mainMsg = draw.messages.AddComponent<MainMsg>();
		// The tests read these two lines as "TopMessage" and "BottomMessage".
		mainMsg.tMsgText = Label("TopMessage", 0, 0.3f, draw.messages.transform);
		mainMsg.bMsgText = Label("BottomMessage", 0, -0.3f, draw.messages.transform);

		// Ladybugs: three fly to unmarked numbers each draw.
		var lbc = Make("Ladybugs", 0, 0).AddComponent<LadybugController>();
		draw.lbc = lbc;
		lbc.draw = draw;
		lbc.kenoBallLibrary = Library(eval.purpleKenoBalls);
		lbc.randNums = Blanks(3);
		lbc.ladybugStay = new GameObject[3];
		// Index i of this array is the transform of tile i + 1. The same array is shared by all
		// three bugs.
		Transform[] tileTargets = eval.kenoTile.Select(t => t.transform).ToArray();
		for (int i = 0; i < 3; i++)
		{
			// Each bug's stay point, start and home are at the same spot: x 6, 6.6 and 7.2, at y
			// 4.6.
			lbc.ladybugStay[i] = Make("LadybugStay" + (i + 1), 6f + i * 0.6f, 4.6f);
			GameObject bugObject = Make("Ladybug" + (i + 1), 6f + i * 0.6f, 4.6f);
			bugObject.AddComponent<SpriteRenderer>();
			bugObject.AddComponent<Animator>();
			var bug = bugObject.AddComponent<LadybugMovement>();
			bug.lbc = lbc;
			bug.eval = eval;
			bug.tileTargets = tileTargets;
			bug.home = Make("LadybugHome" + (i + 1), 6f + i * 0.6f, 4.6f).transform;
			// count is the bug's index, 0 to 2, matching its slot in ladybugStay and randNums.
			bug.count = i;
			bug.speed = 12f;
		}

		// The bonus wheel, far from the board so that only its petals pass its pointer.
		var bonus = Make("BonusSpin", 0, 0).AddComponent<BonusSpinController>();
		bonus.bonusAssets = Make("BonusAssets", 40f, 0f);
		bonus.bg = Make("BonusBG", 40f, 0f);
		// Both wheel backgrounds start inactive.
		bonus.bg.SetActive(false);
		bonus.feverBg = Make("BonusFeverBG", 40f, 0f);
		bonus.feverBg.SetActive(false);
		Transform assets = bonus.bonusAssets.transform;
		var wheel = Make("Wheel", 40f, 0f, assets).AddComponent<RotateWheel>();
		// The pointer sits at the top of the ring, 3.2 above the wheel's centre. With a 0.2 by 0.2
		// collider it can overlap only a petal.
		var pointer = Make("Pointer", 40f, 3.2f, assets);
		var petal = pointer.AddComponent<ScalePetal>();
		pointer.AddComponent<SpriteRenderer>();
		pointer.AddComponent<BoxCollider2D>().size = new Vector2(0.2f, 0.2f);
		petal.rot = wheel;
		petal.bonus = bonus;
		// Range(2, 6) gives 2 to 7, so numberSprites[0] is "x2" and numberSprites[5] is "x7".
		petal.numberSprites = Enumerable.Range(2, 6).Select(n => new Sprite("x" + n)).ToArray();
		petal.number = Make("PetalNumber", 40f, 4f, assets).AddComponent<SpriteRenderer>();
		petal.bugSprite = Make("PetalBug", 40.5f, 4f, assets).AddComponent<SpriteRenderer>();
		// The petals are children of the wheel transform, placed in world coordinates around its
		// centre at (40, 0).
		petal.petalSprites = new SpriteRenderer[26];
		for (int i = 0; i < 26; i++)
		{
			// The angle starts at 270 degrees, straight down, and steps 360 / 26, about 13.85
			// degrees, counterclockwise. So i = 0 ("SmCenter") lands at (40, -3.2). i = 1 has a
			// positive cosine and lies right of centre, matching the Right names. i = 13
			// ("TopCenter") is at 90 degrees, (40, 3.2), under the pointer.
			double angle = (270.0 + i * 360.0 / 26) * Math.PI / 180.0;
			var petalObject = Make(Petals[i], 40f + 3.2f * (float)Math.Cos(angle), 3.2f * (float)Math.Sin(angle), wheel.transform);
			petalObject.AddComponent<BoxCollider2D>().size = new Vector2(0.3f, 0.3f);
			petal.petalSprites[i] = petalObject.AddComponent<SpriteRenderer>();
			// Each petal gets a distinct tint that shifts with its index.
			petal.petalSprites[i].color = new Color(i / 26f, 1f - i / 26f, 0.5f);
		}
		var press = Button("Press", 40f, -4.5f, 1.5f, 0.8f, assets).AddComponent<Press>();
		var bonusMeter = Make("BonusMeter", 40f, 5f, assets).AddComponent<BonusMeter>();
		bonusMeter.petal = petal;
		bonusMeter.bonus = bonus;
		// The three meter labels sit in the meter's local space, at -2, 0 and 2 along x.
		bonusMeter.gameWinText = Label("BonusBase", -2f, 0, bonusMeter.transform);
		bonusMeter.multiText = Label("BonusMultiplier", 0, 0, bonusMeter.transform);
		bonusMeter.bonusWinText = Label("BonusWin", 2f, 0, bonusMeter.transform);
		wheel.petal = petal;
		wheel.text = bonusMeter;
		wheel.press = press;
		wheel.anim = Make("WheelBug", 40f, 0f, assets).AddComponent<Animator>();

		// The wheel's title grows, waits and shrinks towards its home as the wheel comes up; the
		// wings swing shut and open again as it comes up and as it goes.
		GameObject title = Make("BonusTitle", 0f, 0.574f);
		// The title starts at zero scale.
		title.transform.localScale = new Vector3(0f, 0f, 1f);
		var titleScale = title.AddComponent<ScaleBonusText>();
		titleScale.sRen = title.AddComponent<SpriteRenderer>();
		titleScale.bonus = bonus;
		titleScale.wheelHome = wheel.transform;
		titleScale.home = Make("BonusTitleHome", 0f, 4.5f).transform;
		titleScale.maxSize = 1f;
		titleScale.growFactor = 3f;
		titleScale.waitTime = 0.2f;
		titleScale.speed = 20f;
		// The wings sit 3 units either side of the wheel's x of 40, turned -90 and 90 degrees.
		titleScale.leftWing = Wing("LeftWing", 37f, -90f);
		titleScale.rightWing = Wing("RightWing", 43f, 90f);

		var coinFall = Make("CoinFall", 0, 0).AddComponent<CoinFall>();
		bonus.youWin = coinFall;
		// The coin fall also starts at zero scale.
		coinFall.transform.localScale = new Vector3(0f, 0f, 1f);
		coinFall.coinFall = Make("CoinFallShow", 0, 0);
		TextMesh coinText = Label("CoinWin", 0, 0);
		coinText.gameObject.AddComponent<CoinWinText>();
		// coinFall.text holds the CoinWin label's object; the wheel test expects it to show 500
		// times GlobalVar.badgeMulti.
		coinFall.text = coinText.gameObject;
		coinFall.maxSize = 1f;
		coinFall.growFactor = 2f;
		coinFall.waitTime = 0.5f;
		Label("Badge", 5f, -3f).gameObject.AddComponent<BadgeText>();

		// Fever: its backgrounds, meters and rain.
		fever.feverBG = Make("FeverBG", 0, 0);
		fever.feverTopBG = Make("FeverTopBG", 0, 5f);
		fever.feverMess = Make("FeverMessage", 0, -3.6f);
		Label("FeverText", 0, 0, fever.feverMess.transform, "10 FREE GAMES! PRESS PLAY");
		// The fever game is given the same Messages object the draw uses, not a new one.
		fever.mainMess = draw.messages;
		fever.feverMeterBG = Make("FeverMeterBG", 7f, 0f);
		fever.feverMeter1 = Make("FeverMeter1", 7f, 0f);
		fever.feverMeter2 = Make("FeverMeter2", 7f, 0f);
		fever.feverMeter3 = Make("FeverMeter3", 7f, 0f);
		fever.movingMeter = Make("RainMeter", 7f, 1f);
		// The rain meter starts inactive.
		fever.movingMeter.SetActive(false);
		fever.meterCover = Make("MeterCover", 7f, 0f);
		// The fever meter is a child of the meter background. The tests read its labels as
		// "FeverGamesPlayed", "FeverGamesWon" and "FeverMeterWin".
		var feverMeter = Make("FeverMeter", 7f, -1f, fever.feverMeterBG.transform).AddComponent<FeverMeter>();
		feverMeter.currentFever = Label("FeverGamesPlayed", 0, 0, feverMeter.transform);
		feverMeter.totalFever = Label("FeverGamesWon", 1f, 0, feverMeter.transform);
		feverMeter.feverValue = Label("FeverMeterWin", 0, -0.5f, feverMeter.transform);
		var rain = Make("Rain", 0, 6f).AddComponent<RainFall>();
		rain.fever = fever;
		GameObject rainDrop = Make("RainDrop", 0, 0);
		rainDrop.AddComponent<SpriteRenderer>().sprite = new Sprite("rain");
		// The built drop is handed to Player.Prefab, which the tests later see as
		// "RainDrop(Clone)" on screen. Its x and y ranges match the ones the celebrations get.
		rain.rain = Player.Prefab(rainDrop);
		rain.xMin = -8f;
		rain.xMax = 8f;
		rain.yMin1 = 5f;
		rain.yMax1 = 6f;
		rain.yMax2 = 8f;

		// The credit, win, bet and meters.
		var credit = Label("Credit", -3f, -4.4f).gameObject.AddComponent<CreditDollarLabel>();
		credit.fever = fever;
		var creditDisplay = credit.gameObject.AddComponent<CreditDisplay>();
		// The small and large currency signs share one spot. The display-mode test expects only
		// the large one, with no "CREDIT" caption, in currency mode.
		creditDisplay.smCreditCur = Make("SmallCurrencySign", -4f, -4.4f);
		creditDisplay.lrgCreditCur = Make("LargeCurrencySign", -4f, -4.4f);
		creditDisplay.credit = Label("CreditCaption", -3f, -3.9f, null, "CREDIT").gameObject;
		var win = Label("Win", 3f, -4.4f).gameObject.AddComponent<WinLabel>();
		win.dollar = Make("WinDollar", 2.5f, -4.4f);
		// The FeverWin label sits on the same spot as Win. The fever game holds the MeshRenderer
		// of each.
		TextMesh feverWin = Label("FeverWin", 3f, -4.4f);
		feverWin.gameObject.AddComponent<TextColor>();
		fever.winVal = win.GetComponent<MeshRenderer>();
		fever.feverVal = feverWin.GetComponent<MeshRenderer>();
		var betLabel = Label("BetLabel", 0f, -4.4f).gameObject.AddComponent<BetLabel>();
		betLabel.dollar = Make("BetDollar", -0.5f, -4.4f);
		var betZone = Make("BetZone", 6.5f, 0f).AddComponent<BetZone>();
		betZone.denom = denom;
		betZone.betValue = 1f;
		// The bet zone's eight pay labels, Pays0 to Pays7, come from Column.
		betZone.multipliers = Column(betZone.transform);
		Label("Marked", -6f, 2f).gameObject.AddComponent<MarkedLabel>();
		var jackpotMeter = Label("JackpotMeter", 0f, 6.5f).gameObject.AddComponent<CreditMeter>();
		jackpotMeter.draw = draw;
		// The Iris and Daisy meters come before their bonuses, so a meter that starts over after a
		// collect does so before its bonus looks at it again.
		Label("IrisMeter", -3f, 6.5f).gameObject.AddComponent<IrisMeter>();
		Label("DaisyMeter", 3f, 6.5f).gameObject.AddComponent<DaisyMeter>();

		// The game comes after the labels, so they hear its first credit and bet.
		var game = Make("Game", 0, 0).AddComponent<MainGame>();
		game.draw = draw;
		TextMesh movingCred = Label("MovingCredit", 0, 0);
		movingCred.gameObject.AddComponent<MovingCredText>();
		// The moving credit label is built once and handed to Player.Prefab; the game keeps what
		// it returns.
		game.movingCred = Player.Prefab(movingCred.gameObject);

		// Celebrations: the jackpot, Iris and Daisy, each collected with a click.
		GameObject confettiRed = Confetti("ConfettiRed");
		GameObject confettiGold = Confetti("ConfettiGold");
		// Both confetti templates go to all three celebrations in one shared array.
		GameObject[] confetti = { confettiRed, confettiGold };
		Celebration<Confetti>("Jackpot", "jackpotAssets", "JACKPOT! CLICK TO COLLECT", confetti);
		Celebration<IrisWin>("Iris", "irisAssets", "IRIS BONUS! CLICK TO COLLECT", confetti);
		Celebration<DaisyWin>("Daisy", "daisyAssets", "DAISY BONUS! CLICK TO COLLECT", confetti);

		// The buttons along the bottom.
		WithFaces<PlayButton>(Button("Play", 7f, -6f));
		GameObject betObject = Button("Bet", 5.5f, -6f);
		WithFaces<BetOnlyButton>(betObject);
		// The Bet object carries two scripts: BetOnlyButton for its faces and BetButton for
		// stepping the bet.
		var bet = betObject.AddComponent<BetButton>();
		bet.betZone = betZone;
		// MaxBet is made with Make, not Button, so it has no BoxCollider2D; the tests reach it
		// with the M key.
		var maxBet = Make("MaxBet", 4f, -6f).AddComponent<MaxBetButton>();
		maxBet.betZone = betZone;
		draw.max = maxBet;
		var autoPlay = WithFaces<AutoPlayButton>(Button("AutoPlay", 2.5f, -6f));
		autoPlay.draw = draw;
		autoPlay.greenButton = Make("AutoPlayGreen", 0, 0, autoPlay.transform);
		autoPlay.redButton = Make("AutoPlayRed", 0, 0, autoPlay.transform);
		Button("Help", 1f, -6f).AddComponent<HelpOpen>();
		// QuickOpen and QuickClose share one spot under QuickClear. Close starts inactive, so only
		// one of the two is active at a time.
		var quickOpen = Button("QuickOpen", -0.5f, -6f, 0.9f, 0.6f, draw.quickClear.transform).AddComponent<QuickOpen>();
		quickOpen.openPressed = true;
		var quickClose = WithFaces<QuickClose>(Button("QuickClose", -0.5f, -6f, 0.9f, 0.6f, draw.quickClear.transform));
		quickClose.closePressed = true;
		quickClose.gameObject.SetActive(false);
		var quickPick = Make("QuickPick", 0, 0).AddComponent<QuickPick>();
		quickPick.qOpen = quickOpen;
		quickPick.qClose = quickClose;
		quickPick.openButton = quickOpen.gameObject;
		quickPick.closeButton = quickClose.gameObject;
		quickPick.menu = Make("QuickMenu", -2f, -5f);
		for (int count = 2; count <= 10; count++)
		{
			// The buttons Pick2 to Pick10 sit at x = count - 6, from -4 to 4; count is how many
			// numbers the button picks.
			WithFaces<RandomPickButton>(Button("Pick" + count, -6f + count, -5f, 0.9f, 0.6f, quickPick.menu.transform)).count = count;
		}
		quickPick.menu.SetActive(false);
		var quickNumbers = Make("QuickPickNumbers", 0, 0).AddComponent<QuickPickNumbers>();
		quickNumbers.draw = draw;
		// An empty array, not null.
		quickNumbers.randomNumbers = new int[0];
		Button("Clear", -2f, -6f, 0.9f, 0.6f, draw.quickClear.transform).AddComponent<ClearPicksButton>().draw = draw;
		Button("AddCredits", -3.5f, -6f).AddComponent<MenuButton>();
		var speed = Button("Speed", -5f, -6f).AddComponent<SpeedController>();
		speed.speed1 = Make("Speed1", 0, 0, speed.transform);
		speed.speed2 = Make("Speed2", 0, 0, speed.transform);
		speed.speed3 = Make("Speed3", 0, 0, speed.transform);
		var volume = Button("Volume", -6.5f, -6f).AddComponent<VolumeController>();
		volume.vol0 = Make("Volume0", 0, 0, volume.transform);
		volume.vol1 = Make("Volume1", 0, 0, volume.transform);
		volume.vol2 = Make("Volume2", 0, 0, volume.transform);
		volume.vol3 = Make("Volume3", 0, 0, volume.transform);

		// The topper: a chip pressed down and lifted again, and a ladybug flying about.
		GameObject topperChip = Button("TopperChip", 0f, 12f, 1f, 1f);
		var drop = topperChip.AddComponent<Drop>();
		// Drop moves the chip between TopperDown at y 10.5 and TopperUp at y 12. The topper test
		// expects y 10.5 after one click.
		drop.target = Make("TopperDown", 0f, 10.5f).transform;
		drop.target2 = Make("TopperUp", 0f, 12f).transform;
		drop.speed = 6f;
		drop.buttonCollider2 = Make("TopperChipEdge", 0f, 12.6f, topperChip.transform).AddComponent<BoxCollider2D>();
		Make("Reset", 0f, 12.2f).AddComponent<BoxCollider2D>().size = new Vector2(1f, 0.2f);
		GameObject topperBug = Make("TopperLadybug", 3f, 12f);
		topperBug.AddComponent<SpriteRenderer>();
		topperBug.AddComponent<Animator>();
		var topperLadybug = topperBug.AddComponent<TopperLadybug>();
		topperLadybug.targetOne = Make("TopperTarget1", 3f, 12f).transform;
		topperLadybug.targetTwo = Make("TopperTarget2", 5f, 13f).transform;
		topperLadybug.targetThree = Make("TopperTarget3", 4f, 11f).transform;
		topperLadybug.speed = 2f;
		topperLadybug.number = 3f;

		// The info panel: the paytable page, help pages 1 to 4, bet up and down, and close.
		GameObject infoPanel = Make("InfoPanel", 0f, -20f);
		game.infoPanelObj = infoPanel;
		Animator panelAnimator = infoPanel.AddComponent<Animator>();
		GameObject paytablePage = Make("PaytablePage", 0f, -20f, infoPanel.transform);
		var helpZones = new HelpBetZone[9];
		for (int i = 0; i < 9; i++)
		{
			// The columns HelpColumn2 to HelpColumn10 sit 1.5 apart, from x -6 to 6. markedVal i +
			// 2 and helpPaytables[i] keep each column's mark count and multipliers matched.
			var zone = Make("HelpColumn" + (i + 2), -6f + i * 1.5f, -20f, paytablePage.transform).AddComponent<HelpBetZone>();
			zone.betValue = 1f;
			zone.multipliers = Column(zone.transform);
			zone.denom = denom;
			zone.help = helpPaytables[i];
			zone.markedVal = i + 2;
			helpZones[i] = zone;
		}
		// The same array of nine zones is shared by the paytable, the Bet button and MaxBet.
		paytable.columns = helpZones;
		bet.helpBetZone = helpZones;
		maxBet.helpBetZone = helpZones;
		var pages = new GameObject[4];
		for (int i = 0; i < 4; i++)
		{
			pages[i] = Make("HelpPage" + (i + 1), 0f, -20f, infoPanel.transform);
			Label("HelpText" + (i + 1), 0, 0, pages[i].transform, "HELP PAGE " + (i + 1));
			// The four help pages start hidden, leaving the paytable page showing.
			pages[i].SetActive(false);
		}
		// The loop runs with direction 1 and then -1: NavForward at x 3, then NavBackward at x -3.
		for (int direction = 1; direction >= -1; direction -= 2)
		{
			GameObject navObject = Button(direction == 1 ? "NavForward" : "NavBackward", 3f * direction, -24f, 0.9f, 0.6f, infoPanel.transform);
			if (direction == 1)
				WithFaces<NavForward>(navObject);
			else
				WithFaces<NavBackward>(navObject);
			var nav = navObject.AddComponent<HelpNavigation>();
			nav.navChangeDirection = direction;
			nav.paytable = paytablePage;
			nav.help1 = pages[0];
			nav.help2 = pages[1];
			nav.help3 = pages[2];
			nav.help4 = pages[3];
		}
		for (int direction = 1; direction >= -1; direction -= 2)
		{
			// HelpBetUp ends up at x 6 and HelpBetDown at x 4.
			GameObject betButton = Button(direction == 1 ? "HelpBetUp" : "HelpBetDown", 5f + direction, -24f, 0.9f, 0.6f, infoPanel.transform);
			if (direction == 1)
				WithFaces<BetUpButton>(betButton);
			else
				WithFaces<BetDownButton>(betButton);
			var helpBet = betButton.AddComponent<HelpBetButton>();
			helpBet.betValue = 1f;
			helpBet.betChangeDirection = direction;
			helpBet.betZone = helpZones;
			helpBet.mainBetZone = betZone;
		}
		var close = WithFaces<CloseInfoButton>(Button("CloseInfo", 7f, -17f, 0.9f, 0.6f, infoPanel.transform));
		close.panelAnimator = panelAnimator;
		close.highlightSprite = Make("CloseHighlight", 0, 0, close.transform).AddComponent<SpriteRenderer>();
		infoPanel.SetActive(false);
	}

	/// <summary>
	/// Builds the settings screen: one tab per coin size, five input fields, an enable toggle, OK,
	/// Cancel and a display-mode dropdown.
	/// </summary>
	public static void Config()
	{
		var tabs = Make("ConfigTabs", 0, 0).AddComponent<ConfigTabs>();
		tabs.sprite = new SpriteRenderer[10];
		for (int i = 0; i < 10; i++)
		{
			// Tabs 1 to 10 sit 1.5 apart, from x -6.75 to 6.75, each labelled with its CoinNames
			// entry.
			GameObject tab = Button("Tab" + (i + 1), -6.75f + i * 1.5f, 4f, 1.4f, 0.8f);
			// tabNumber is one-based, so Tab6 is "50c"; the settings test clicks Tab6 and then
			// sees DenomMenuButton.toogle50C set.
			tab.AddComponent<TabNumber>().tabNumber = i + 1;
			tabs.sprite[i] = tab.AddComponent<SpriteRenderer>();
			Label("TabName", 0, 0, tab.transform, CoinNames[i]);
		}
		var input = Make("ConfigInput", 0, 0).AddComponent<ConfigInput>();
		tabs.input = input;
		input.tabs = tabs;
		// The fields stack down the screen from y 2 to -2. The tests type into them by these
		// names.
		input.incBet = Field("Step", 2f);
		input.initialBet = Field("StartBet", 1f);
		input.minBet = Field("MinBet", 0f);
		input.maxBet = Field("MaxBet", -1f);
		input.jpBet = Field("Jackpot", -2f);
		input.enableToggle = Make("Enabled", 0f, -3f).AddComponent<Toggle>();
		// OK and Cancel use a UI Button's onClick rather than a collider.
		Make("OK", -2f, -5f).AddComponent<Button>().onClick.AddListener(input.OnClick);
		GameObject cancel = Make("Cancel", 2f, -5f);
		// The CancelConfig component is added while the argument is evaluated, before its OnClick
		// is registered as the listener.
		cancel.AddComponent<Button>().onClick.AddListener(cancel.AddComponent<CancelConfig>().OnClick);
		var settings = Make("DisplayMode", 5f, 2f).AddComponent<GameSettings>();
		settings.drop = settings.gameObject.AddComponent<Dropdown>();
		// The option order fixes the indices: 0 is Credit, 1 is Currency and 2 is Hybrid, so
		// "choose DisplayMode 1" picks Currency.
		foreach (string mode in new[] { "Credit", "Currency", "Hybrid" })
			settings.drop.options.Add(new Dropdown.OptionData(mode));
	}

	/// <summary>
	/// The parent is set before the position, so x and y are world coordinates. A child made at (0,
	/// 0) sits at the world origin, not on its parent. Label instead sets the local position.
	/// </summary>
	static GameObject Make(string name, float x, float y, Transform parent = null)
	{
		var go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, y, 0f);
		return go;
	}

	/// <summary>
	/// An object that a person clicks, with its collider.
	/// </summary>
	static GameObject Button(string name, float x, float y, float width = 1.2f, float height = 0.6f, Transform parent = null)
	{
		GameObject go = Make(name, x, y, parent);
		go.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
		return go;
	}

	/// <summary>
	/// With a parent, x and y become an offset from it; without one, they stay world coordinates.
	/// The text always goes on the "Text" sorting layer at order 20.
	/// </summary>
	static TextMesh Label(string name, float x, float y, Transform parent = null, string text = "")
	{
		GameObject go = Make(name, x, y, parent);
		if (parent != null)
			go.transform.localPosition = new Vector3(x, y, 0f);
		go.AddComponent<MeshRenderer>();
		var mesh = go.AddComponent<TextMesh>();
		mesh.text = text;
		var sorting = go.AddComponent<SortingLayerAndOrder>();
		sorting.sortingLayerName = "Text";
		sorting.sortingOrderInLayer = 20;
		return mesh;
	}

	/// <summary>
	/// A wing of the bonus wheel at plus or minus 90 degrees: it swings to 0 and back.
	/// </summary>
	static Transition Wing(string name, float x, float angle)
	{
		GameObject go = Make(name, x, 0f);
		go.AddComponent<SpriteRenderer>();
		go.transform.eulerAngles = new Vector3(0f, 0f, angle);
		var wing = go.AddComponent<Transition>();
		wing.leftWing = angle < 0f;
		wing.rightWing = angle > 0f;
		wing.trans = go.transform;
		wing.speed1 = -2f * angle;
		wing.speed2 = 2f * angle;
		return wing;
	}

	/// <summary>
	/// Adds a button script with its normal, pressed and disabled images.
	/// </summary>
	static T WithFaces<T>(GameObject button) where T : MonoBehaviour
	{
		T script = button.AddComponent<T>();
		GameObject pressed = Make("Pressed", 0, 0, button.transform);
		pressed.SetActive(false);
		typeof(T).GetField("normalSprite").SetValue(script, Make("Normal", 0, 0, button.transform));
		typeof(T).GetField("pressedSprite").SetValue(script, pressed);
		typeof(T).GetField("disabledSprite").SetValue(script, Make("Disabled", 0, 0, button.transform));
		return script;
	}

	/// <summary>
	/// Eight labels, Pays0 to Pays7, at local y from 1.75 down to -1.75 in steps of 0.5.
	/// </summary>
	static TextMesh[] Column(Transform zone)
	{
		return Enumerable.Range(0, 8).Select(i => Label("Pays" + i, 0f, 1.75f - i * 0.5f, zone)).ToArray();
	}

	/// <summary>
	/// Entry n - 1 gets (BallValue)n and sprites[n - 1], so the array must hold at least 80
	/// sprites.
	/// </summary>
	static KenoBallData[] Library(Sprite[] sprites)
	{
		return Enumerable.Range(1, 80).Select(n => new KenoBallData { value = (BallValue)n, sprite = sprites[n - 1] }).ToArray();
	}

	/// <summary>
	/// count empty KenoBallData entries.
	/// </summary>
	static KenoBallData[] Blanks(int count)
	{
		return Enumerable.Range(0, count).Select(i => new KenoBallData()).ToArray();
	}

	/// <summary>
	/// Each piece is tagged "Confetti", shows a sprite named after itself, and is handed to
	/// Player.Prefab.
	/// </summary>
	static GameObject Confetti(string name)
	{
		GameObject piece = Make(name, 0, 0);
		piece.tag = "Confetti";
		piece.AddComponent<SpriteRenderer>().sprite = new Sprite(name);
		piece.AddComponent<ClearConfetti>();
		return Player.Prefab(piece);
	}

	/// <summary>
	/// A celebration collected with a click (Confetti, IrisWin, DaisyWin): its hidden assets with a
	/// text, its collider, its sounds and where its confetti falls.
	/// </summary>
	static void Celebration<T>(string name, string assetsField, string text, GameObject[] confetti) where T : MonoBehaviour
	{
		GameObject go = Button(name, 0f, 0f, 6f, 4f);
		GameObject assets = Make(name + "Assets", 0f, 0f);
		Label(name + "Text", 0, 0, assets.transform, text);
		// Each pair names a public field of T and its value. The field must exist with a matching
		// type, and the floats are stored boxed.
		var values = new (string, object)[]
		{
			(assetsField, assets), ("confetti", confetti), ("coll", go.GetComponent<BoxCollider2D>()),
			("congrats", Make(name + "Congrats", 0, 0, go.transform).AddComponent<AudioSource>()),
			("music", Make(name + "Music", 0, 0, go.transform).AddComponent<AudioSource>()),
			("xMin", -8f), ("xMax", 8f), ("yMin1", 4f), ("yMax1", 6f), ("yMax2", 8f),
		};
		// The component is added only after its values are built, and is then filled field by
		// field through reflection.
		T celebration = go.AddComponent<T>();
		foreach (var (field, value) in values)
			typeof(T).GetField(field).SetValue(celebration, value);
	}

	/// <summary>
	/// An InputField placed at (0, y), with a child label 2 to its left showing the field's name.
	/// </summary>
	static InputField Field(string name, float y)
	{
		GameObject go = Make(name, 0f, y);
		Label(name + "Label", -2f, 0f, go.transform, name);
		return go.AddComponent<InputField>();
	}
}
