/*
 * Keeps the bet limits for ten coin sizes and hands the set for the current coin size to the game
 * every frame. The static InitialDenomStart seeds the shared GlobalDenom values with defaults
 * unless configLoad is set. Each Update first copies all fifty GlobalDenom values into the
 * instance fields. Only after that does it pick the five that match GlobalVar.curDenom and write
 * them to MainGame and to the two static fields here. GlobalDenom holds the real values and the
 * instance fields are only a per-frame copy, so changes must be made in GlobalDenom to last.
 */
using UnityEngine;

public class Config : MonoBehaviour
{
    /// <summary>
    /// Supplies the ten values that GlobalVar.curDenom is compared against in CurDenomConfig; it
    /// must be assigned in the scene, because that comparison runs every frame and reads this
    /// reference first.
    /// </summary>
    public DenomController denom;
    /// <summary>
    /// Jackpot value of the current coin size, rewritten every frame by CurDenomConfig; being
    /// static, other code reads it without a reference to this component.
    /// </summary>
    public static float jackpotBet;
    /// <summary>
    /// Starting bet of the current coin size, set together with jackpotBet; unlike the step and the
    /// limits, it is kept here rather than written to MainGame.
    /// </summary>
    public static float startingBetLevel;
    /// <summary>
    /// Once set, InitialDenomStart no longer writes the default values, so edited limits survive
    /// later calls to Start. CancelConfig clears it again.
    /// </summary>
    public static bool configLoad;

    /// <summary>
    /// The fifty fields below appear in the Inspector, but UpdateDenom overwrites every one of them
    /// from GlobalDenom each frame before CurDenomConfig reads them, so a value typed into the
    /// Inspector during play lasts at most one frame.
    /// </summary>
    [Header("One Cent")]
    public float betIncrementOneCent;
    public float initialBetOneCent;
    public float minBetOneCent;
    public float maxBetOneCent;
    public float jackpotValueOneCent;

    [Header("Two Cents")]
    public float betIncrementTwoCents;
    public float initialBetTwoCents;
    public float minBetTwoCents;
    public float maxBetTwoCents;
    public float jackpotValueTwoCents;

    [Header("Five Cents")]
    public float betIncrementFiveCents;
    public float initialBetFiveCents;
    public float minBetFiveCents;
    public float maxBetFiveCents;
    public float jackpotValueFiveCents;

    [Header("Ten Cents")]
    public float betIncrementTenCents;
    public float initialBetTenCents;
    public float minBetTenCents;
    public float maxBetTenCents;
    public float jackpotValueTenCents;

    [Header("TwentyFive Cents")]
    public float betIncrementTwentyFiveCents;
    public float initialBetTwentyFiveCents;
    public float minBetTwentyFiveCents;
    public float maxBetTwentyFiveCents;
    public float jackpotValueTwentyFiveCents;

    [Header("Fifty Cents")]
    public float betIncrementFiftyCents;
    public float initialBetFiftyCents;
    public float minBetFiftyCents;
    public float maxBetFiftyCents;
    public float jackpotValueFiftyCents;

    [Header("One Dollar")]
    public float betIncrementOneDollar;
    public float initialBetOneDollar;
    public float minBetOneDollar;
    public float maxBetOneDollar;
    public float jackpotValueOneDollar;

    [Header("Two Dollars")]
    public float betIncrementTwoDollars;
    public float initialBetTwoDollars;
    public float minBetTwoDollars;
    public float maxBetTwoDollars;
    public float jackpotValueTwoDollars;

    [Header("Five Dollars")]
    public float betIncrementFiveDollars;
    public float initialBetFiveDollars;
    public float minBetFiveDollars;
    public float maxBetFiveDollars;
    public float jackpotValueFiveDollars;

    [Header("Ten Dollars")]
    public float betIncrementTenDollars;
    public float initialBetTenDollars;
    public float minBetTenDollars;
    public float maxBetTenDollars;
    public float jackpotValueTenDollars;

    public void Start()
    {
        // Runs the static seeding from the Start of each Config instance; while configLoad is
        // false, each call resets all ten coin sizes to the defaults and replaces any values
        // edited since.
        InitialDenomStart();
    }

    public void Update()
    {
        // The copy has to come first: with the two calls swapped, MainGame would get the values
        // copied in the previous frame, one frame late after GlobalDenom changes.
        UpdateDenom();
        CurDenomConfig();

        // GetKey reports a key as held, so all three keys must be down in the same frame; holding
        // them only sets configLoad again, and nothing in this class sets it back to false.
        if (Input.GetKey(KeyCode.RightControl) && Input.GetKey(KeyCode.RightShift) && Input.GetKey(KeyCode.A))
        {
            configLoad = true;
        }
    }

    /// <summary>
    /// Copies GlobalDenom into the instance fields, one block per coin size with the same five
    /// values in each. A GlobalDenom value changed by other code, such as the settings screen,
    /// reaches the game through this copy on the next frame.
    /// </summary>
    public void UpdateDenom()
    {
        initialBetOneCent = GlobalDenom.initBet1C;
        betIncrementOneCent = GlobalDenom.incBet1C;
        minBetOneCent = GlobalDenom.minBet1C;
        maxBetOneCent = GlobalDenom.maxBet1C;
        jackpotValueOneCent = GlobalDenom.jp1C;

        initialBetTwoCents = GlobalDenom.initBet2C;
        betIncrementTwoCents = GlobalDenom.incBet2C;
        minBetTwoCents = GlobalDenom.minBet2C;
        maxBetTwoCents = GlobalDenom.maxBet2C;
        jackpotValueTwoCents = GlobalDenom.jp2C;

        initialBetFiveCents = GlobalDenom.initBet5C;
        betIncrementFiveCents = GlobalDenom.incBet5C;
        minBetFiveCents = GlobalDenom.minBet5C;
        maxBetFiveCents = GlobalDenom.maxBet5C;
        jackpotValueFiveCents = GlobalDenom.jp5C;

        initialBetTenCents = GlobalDenom.initBet10C;
        betIncrementTenCents = GlobalDenom.incBet10C;
        minBetTenCents = GlobalDenom.minBet10C;
        maxBetTenCents = GlobalDenom.maxBet10C;
        jackpotValueTenCents = GlobalDenom.jp10C;

        initialBetTwentyFiveCents = GlobalDenom.initBet25C;
        betIncrementTwentyFiveCents = GlobalDenom.incBet25C;
        minBetTwentyFiveCents = GlobalDenom.minBet25C;
        maxBetTwentyFiveCents = GlobalDenom.maxBet25C;
        jackpotValueTwentyFiveCents = GlobalDenom.jp25C;

        initialBetFiftyCents = GlobalDenom.initBet50C;
        betIncrementFiftyCents = GlobalDenom.incBet50C;
        minBetFiftyCents = GlobalDenom.minBet50C;
        maxBetFiftyCents = GlobalDenom.maxBet50C;
        jackpotValueFiftyCents = GlobalDenom.jp50C;

        initialBetOneDollar = GlobalDenom.initBet1D;
        betIncrementOneDollar = GlobalDenom.incBet1D;
        minBetOneDollar = GlobalDenom.minBet1D;
        maxBetOneDollar = GlobalDenom.maxBet1D;
        jackpotValueOneDollar = GlobalDenom.jp1D;

        initialBetTwoDollars = GlobalDenom.initBet2D;
        betIncrementTwoDollars = GlobalDenom.incBet2D;
        minBetTwoDollars = GlobalDenom.minBet2D;
        maxBetTwoDollars = GlobalDenom.maxBet2D;
        jackpotValueTwoDollars = GlobalDenom.jp2D;

        initialBetFiveDollars = GlobalDenom.initBet5D;
        betIncrementFiveDollars = GlobalDenom.incBet5D;
        minBetFiveDollars = GlobalDenom.minBet5D;
        maxBetFiveDollars = GlobalDenom.maxBet5D;
        jackpotValueFiveDollars = GlobalDenom.jp5D;

        // The ten-dollar block is the last; a new coin size needs its own block here, its own
        // fields above, a default in InitialDenomStart and a branch in CurDenomConfig.
        initialBetTenDollars = GlobalDenom.initBet10D;
        betIncrementTenDollars = GlobalDenom.incBet10D;
        minBetTenDollars = GlobalDenom.minBet10D;
        maxBetTenDollars = GlobalDenom.maxBet10D;
        jackpotValueTenDollars = GlobalDenom.jp10D;
    }

    /// <summary>
    /// Static, so it can be called without a Config instance; it touches only GlobalDenom and
    /// configLoad, and the instance fields pick up the new values on the next Update.
    /// </summary>
    public static void InitialDenomStart()
    {
        if (!configLoad)
        {
            // In the cent sizes below, the step, the starting bet and the maximum are whole
            // numbers, while the minimum may be a fraction. For example, the 1-cent minimum is
            // 0.50 and its step is 25.
            GlobalDenom.incBet1C = 25;
            GlobalDenom.initBet1C = 50;
            GlobalDenom.minBet1C = 0.50f;
            GlobalDenom.maxBet1C = 1000;
            GlobalDenom.jp1C = 80;

            GlobalDenom.incBet2C = 25;
            GlobalDenom.initBet2C = 50;
            GlobalDenom.minBet2C = 1;
            GlobalDenom.maxBet2C = 1000;
            GlobalDenom.jp2C = 80;

            GlobalDenom.incBet5C = 25;
            GlobalDenom.initBet5C = 50;
            GlobalDenom.minBet5C = 2.50f;
            GlobalDenom.maxBet5C = 1000;
            GlobalDenom.jp5C = 80;

            GlobalDenom.incBet10C = 25;
            GlobalDenom.initBet10C = 50;
            GlobalDenom.minBet10C = 5f;
            GlobalDenom.maxBet10C = 1000;
            GlobalDenom.jp10C = 80;

            // From 25 cents upward the defaults switch to a step of 1 and smaller limits: for 25
            // cents the bet ranges from a minimum of 0.25 to a maximum of 80, starting at 1.
            GlobalDenom.incBet25C = 1;
            GlobalDenom.initBet25C = 1;
            GlobalDenom.minBet25C = 0.25f;
            GlobalDenom.maxBet25C = 80;
            GlobalDenom.jp25C = 10;

            GlobalDenom.incBet50C = 1;
            GlobalDenom.initBet50C = 1;
            GlobalDenom.minBet50C = 0.50f;
            GlobalDenom.maxBet50C = 80;
            GlobalDenom.jp50C = 10;

            GlobalDenom.incBet1D = 1;
            GlobalDenom.initBet1D = 1;
            GlobalDenom.minBet1D = 1;
            GlobalDenom.maxBet1D = 50;
            GlobalDenom.jp1D = 10;

            GlobalDenom.incBet2D = 1;
            GlobalDenom.initBet2D = 1;
            GlobalDenom.minBet2D = 2;
            GlobalDenom.maxBet2D = 50;
            GlobalDenom.jp2D = 10;

            // For five and ten dollars, the step, the starting bet and the minimum share one
            // value, so the bet starts at its lowest allowed level: 5 with a step of 5 up to 100,
            // and 10 with a step of 10 up to 200.
            GlobalDenom.incBet5D = 5;
            GlobalDenom.initBet5D = 5;
            GlobalDenom.minBet5D = 5;
            GlobalDenom.maxBet5D = 100;
            GlobalDenom.jp5D = 5;

            GlobalDenom.incBet10D = 10;
            GlobalDenom.initBet10D = 10;
            GlobalDenom.minBet10D = 10;
            GlobalDenom.maxBet10D = 200;
            GlobalDenom.jp10D = 10;
        }
    }

    /// <summary>
    /// Chooses the five values for the current coin size by comparing GlobalVar.curDenom with each
    /// DenomController value in turn; the step and the limits go to MainGame, and the starting bet
    /// and the jackpot go to the static fields here.
    /// </summary>
    public void CurDenomConfig()
    {
        // The chain stops at the first match, so if two DenomController values were equal, only
        // the settings of the earlier coin size would ever be applied.
        if (GlobalVar.curDenom == denom.oneCent)
        {
            MainGame.betIncrement = betIncrementOneCent;
            startingBetLevel = initialBetOneCent;
            MainGame.minBet = minBetOneCent;
            MainGame.maxBet = maxBetOneCent;
            jackpotBet = jackpotValueOneCent;
        }
        else if (GlobalVar.curDenom == denom.twoCents)
        {
            MainGame.betIncrement = betIncrementTwoCents;
            startingBetLevel = initialBetTwoCents;
            MainGame.minBet = minBetTwoCents;
            MainGame.maxBet = maxBetTwoCents;
            jackpotBet = jackpotValueTwoCents;
        }
        else if (GlobalVar.curDenom == denom.fiveCents)
        {
            MainGame.betIncrement = betIncrementFiveCents;
            startingBetLevel = initialBetFiveCents;
            MainGame.minBet = minBetFiveCents;
            MainGame.maxBet = maxBetFiveCents;
            jackpotBet = jackpotValueFiveCents;
        }
        else if (GlobalVar.curDenom == denom.tenCents)
        {
            MainGame.betIncrement = betIncrementTenCents;
            startingBetLevel = initialBetTenCents;
            MainGame.minBet = minBetTenCents;
            MainGame.maxBet = maxBetTenCents;
            jackpotBet = jackpotValueTenCents;
        }
        else if (GlobalVar.curDenom == denom.twentyFiveCents)
        {
            MainGame.betIncrement = betIncrementTwentyFiveCents;
            startingBetLevel = initialBetTwentyFiveCents;
            MainGame.minBet = minBetTwentyFiveCents;
            MainGame.maxBet = maxBetTwentyFiveCents;
            jackpotBet = jackpotValueTwentyFiveCents;
        }
        else if (GlobalVar.curDenom == denom.fiftyCents)
        {
            MainGame.betIncrement = betIncrementFiftyCents;
            startingBetLevel = initialBetFiftyCents;
            MainGame.minBet = minBetFiftyCents;
            MainGame.maxBet = maxBetFiftyCents;
            jackpotBet = jackpotValueFiftyCents;
        }
        else if (GlobalVar.curDenom == denom.oneDollar)
        {
            MainGame.betIncrement = betIncrementOneDollar;
            startingBetLevel = initialBetOneDollar;
            MainGame.minBet = minBetOneDollar;
            MainGame.maxBet = maxBetOneDollar;
            jackpotBet = jackpotValueOneDollar;
        }
        else if (GlobalVar.curDenom == denom.twoDollars)
        {
            MainGame.betIncrement = betIncrementTwoDollars;
            startingBetLevel = initialBetTwoDollars;
            MainGame.minBet = minBetTwoDollars;
            MainGame.maxBet = maxBetTwoDollars;
            jackpotBet = jackpotValueTwoDollars;
        }
        else if (GlobalVar.curDenom == denom.fiveDollars)
        {
            MainGame.betIncrement = betIncrementFiveDollars;
            startingBetLevel = initialBetFiveDollars;
            MainGame.minBet = minBetFiveDollars;
            MainGame.maxBet = maxBetFiveDollars;
            jackpotBet = jackpotValueFiveDollars;
        }
        else if (GlobalVar.curDenom == denom.tenDollars)
        {
            // If curDenom matches none of the ten values, no branch runs and MainGame keeps
            // whatever step and limits were written last.
            MainGame.betIncrement = betIncrementTenDollars;
            startingBetLevel = initialBetTenDollars;
            MainGame.minBet = minBetTenDollars;
            MainGame.maxBet = maxBetTenDollars;
            jackpotBet = jackpotValueTenDollars;
        }
    }
}
