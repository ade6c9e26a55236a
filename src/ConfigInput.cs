/*
 * Drives a settings screen that edits the bet values of one coin size at a time and switches coin
 * sizes on or off. Start schedules DisplayInput, which fills the five input fields and the enable
 * toggle from GlobalDenom and DenomMenuButton for whichever display flag is set on tabs. From then
 * on, each Update parses the fields back into GlobalDenom for the coin size named by the first set
 * update flag, and raises the enabled flag of every toggled coin size. The values land in the same
 * static GlobalDenom fields that Config copies every frame, and OnClick leaves for the game scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ConfigInput : MonoBehaviour
{
    /// <summary>
    /// Holds two sets of flags: the display flags (oneCent, twoCents and so on) choose what
    /// DisplayInput shows, and the update flags (update1C and so on) choose where UpdateDenom
    /// writes. UpdateDenom stores whatever the fields hold into the size named by the update flag,
    /// so when the two sets name different sizes, the values shown for one size are stored for the
    /// other.
    /// </summary>
    public ConfigTabs tabs;

    /// <summary>
    /// The five fields are shared by all ten coin sizes; their text both displays the chosen size
    /// and is the source that UpdateDenom parses every frame.
    /// </summary>
    public InputField incBet;
    public InputField initialBet;
    public InputField minBet;
    public InputField maxBet;
    public InputField jpBet;
    /// <summary>
    /// Shared in the same way: DisplayInput copies its state from a toogle flag, and UpdateDenom
    /// copies it back into that flag together with the matching enabled flag.
    /// </summary>
    public Toggle enableToggle;

    /// <summary>
    /// Out targets for float.TryParse in UpdateDenom, kept as fields so they show in the Inspector.
    /// A failed parse sets its target to 0, so a value here can read 0 while GlobalDenom still
    /// holds the older number.
    /// </summary>
    public float incBetValue;
    public float initBetValue;
    public float minBetValue;
    public float maxBetValue;
    public float jpBetValue;

    void Awake()
    {
        // Uses the one-cent enabled flag whatever tab is chosen; the toggle keeps this state until
        // DisplayInput replaces it from the chosen size's toogle flag, 0.2 seconds after Start.
        if (!DenomMenuButton.oneCentEnabled)
        {
            enableToggle.isOn = false;
        }
        else
        {
            enableToggle.isOn = true;
        }
    }

    void Start()
    {
        // Invoke looks up the method by name, so renaming DisplayInput without changing this
        // string leaves the fields unfilled; the call happens once, after the 0.2-second delay,
        // and does not repeat.
        Invoke("DisplayInput", 0.2f);
    }

    void Update()
    {
        // Both run every frame from the first one, including the 0.2 seconds before DisplayInput
        // has filled the fields.
        UpdateDenom();
        ToogleDenom();
    }

    public void OnClick()
    {
        // LoadScene by name needs a scene called MainGame in the build's scene list; the values
        // written to GlobalDenom and DenomMenuButton are static, so they are still there after the
        // load.
        SceneManager.LoadScene("MainGame");
    }

    /// <summary>
    /// Fills the fields from GlobalDenom for one coin size and sets the toggle from that size's
    /// toogle flag. For example, with tabs.fiveCents set and Config's defaults in GlobalDenom, the
    /// fields read 25, 50, 2.5, 1000 and 80 under a culture that uses a point for decimals.
    /// </summary>
    public void DisplayInput()
    {
        // Only the first set display flag counts; if none is set, nothing on the screen changes.
        if (tabs.oneCent)
        {
            // ToString here and float.TryParse in UpdateDenom both follow the current culture, so
            // a decimal such as 2.5 is written and read back with the same separator.
            incBet.text = GlobalDenom.incBet1C.ToString();
            initialBet.text = GlobalDenom.initBet1C.ToString();
            minBet.text = GlobalDenom.minBet1C.ToString();
            maxBet.text = GlobalDenom.maxBet1C.ToString();
            jpBet.text = GlobalDenom.jp1C.ToString();

            // Setting isOn from code raises the toggle's onValueChanged event when the value
            // actually changes, so any listener attached in the scene runs here too.
            if (DenomMenuButton.toogle1C)
            {
                enableToggle.isOn = true;
            }
            else
            {
                enableToggle.isOn = false;
            }

            // Every branch writes 0 to GlobalDenom.tabSelect, so after DisplayInput it is 0
            // whichever coin size is shown.
            GlobalDenom.tabSelect = 0;
        }
        else if(tabs.twoCents)
        {
            incBet.text = GlobalDenom.incBet2C.ToString();
            initialBet.text = GlobalDenom.initBet2C.ToString();
            minBet.text = GlobalDenom.minBet2C.ToString();
            maxBet.text = GlobalDenom.maxBet2C.ToString();
            jpBet.text = GlobalDenom.jp2C.ToString();

            if (DenomMenuButton.toogle2C)
            {
                enableToggle.isOn = true;
            }
            else
            {
                enableToggle.isOn = false;
            }

            GlobalDenom.tabSelect = 0;
        }
        else if (tabs.fiveCents)
        {
            incBet.text = GlobalDenom.incBet5C.ToString();
            initialBet.text = GlobalDenom.initBet5C.ToString();
            minBet.text = GlobalDenom.minBet5C.ToString();
            maxBet.text = GlobalDenom.maxBet5C.ToString();
            jpBet.text = GlobalDenom.jp5C.ToString();

            if (DenomMenuButton.toogle5C)
            {
                enableToggle.isOn = true;
            }
            else
            {
                enableToggle.isOn = false;
            }

            GlobalDenom.tabSelect = 0;
        }
        else if (tabs.tenCents)
        {
            incBet.text = GlobalDenom.incBet10C.ToString();
            initialBet.text = GlobalDenom.initBet10C.ToString();
            minBet.text = GlobalDenom.minBet10C.ToString();
            maxBet.text = GlobalDenom.maxBet10C.ToString();
            jpBet.text = GlobalDenom.jp10C.ToString();

            if (DenomMenuButton.toogle10C)
            {
                enableToggle.isOn = true;
            }
            else
            {
                enableToggle.isOn = false;
            }

            GlobalDenom.tabSelect = 0;
        }
        else if (tabs.twentyFiveCents)
        {
            incBet.text = GlobalDenom.incBet25C.ToString();
            initialBet.text = GlobalDenom.initBet25C.ToString();
            minBet.text = GlobalDenom.minBet25C.ToString();
            maxBet.text = GlobalDenom.maxBet25C.ToString();
            jpBet.text = GlobalDenom.jp25C.ToString();

            if (DenomMenuButton.toogle25C)
            {
                enableToggle.isOn = true;
            }
            else
            {
                enableToggle.isOn = false;
            }

            GlobalDenom.tabSelect = 0;
        }
        else if (tabs.fiftyCents)
        {
            incBet.text = GlobalDenom.incBet50C.ToString();
            initialBet.text = GlobalDenom.initBet50C.ToString();
            minBet.text = GlobalDenom.minBet50C.ToString();
            maxBet.text = GlobalDenom.maxBet50C.ToString();
            jpBet.text = GlobalDenom.jp50C.ToString();

            if (DenomMenuButton.toogle50C)
            {
                enableToggle.isOn = true;
            }
            else
            {
                enableToggle.isOn = false;
            }

            GlobalDenom.tabSelect = 0;
        }
        else if (tabs.oneDollar)
        {
            incBet.text = GlobalDenom.incBet1D.ToString();
            initialBet.text = GlobalDenom.initBet1D.ToString();
            minBet.text = GlobalDenom.minBet1D.ToString();
            maxBet.text = GlobalDenom.maxBet1D.ToString();
            jpBet.text = GlobalDenom.jp1D.ToString();

            if (DenomMenuButton.toogle1D)
            {
                enableToggle.isOn = true;
            }
            else
            {
                enableToggle.isOn = false;
            }

            GlobalDenom.tabSelect = 0;
        }
        else if (tabs.twoDollars)
        {
            incBet.text = GlobalDenom.incBet2D.ToString();
            initialBet.text = GlobalDenom.initBet2D.ToString();
            minBet.text = GlobalDenom.minBet2D.ToString();
            maxBet.text = GlobalDenom.maxBet2D.ToString();
            jpBet.text = GlobalDenom.jp2D.ToString();

            if (DenomMenuButton.toogle2D)
            {
                enableToggle.isOn = true;
            }
            else
            {
                enableToggle.isOn = false;
            }

            GlobalDenom.tabSelect = 0;
        }
        else if (tabs.fiveDollars)
        {
            incBet.text = GlobalDenom.incBet5D.ToString();
            initialBet.text = GlobalDenom.initBet5D.ToString();
            minBet.text = GlobalDenom.minBet5D.ToString();
            maxBet.text = GlobalDenom.maxBet5D.ToString();
            jpBet.text = GlobalDenom.jp5D.ToString();

            if (DenomMenuButton.toogle5D)
            {
                enableToggle.isOn = true;
            }
            else
            {
                enableToggle.isOn = false;
            }

            GlobalDenom.tabSelect = 0;
        }
        else if (tabs.tenDollars)
        {
            incBet.text = GlobalDenom.incBet10D.ToString();
            initialBet.text = GlobalDenom.initBet10D.ToString();
            minBet.text = GlobalDenom.minBet10D.ToString();
            maxBet.text = GlobalDenom.maxBet10D.ToString();
            jpBet.text = GlobalDenom.jp10D.ToString();

            if (DenomMenuButton.toogle10D)
            {
                enableToggle.isOn = true;
            }
            else
            {
                enableToggle.isOn = false;
            }

            // The ten-dollar branch ends the chain; a new coin size needs a branch here with its
            // own display flag and toogle flag, and a matching branch in UpdateDenom.
            GlobalDenom.tabSelect = 0;
        }
    }

    /// <summary>
    /// Only ever sets enabled flags to true: a coin size whose toogle flag is false keeps its
    /// enabled flag as it was, so clearing is left to UpdateDenom. Because it runs every frame, it
    /// raises the enabled flag of each toggled size again even if other code lowers it.
    /// </summary>
    void ToogleDenom()
    {
        if (DenomMenuButton.toogle1C)
        {
            DenomMenuButton.oneCentEnabled = true;
        }
        if (DenomMenuButton.toogle2C)
        {
            DenomMenuButton.twoCentsEnabled = true;
        }
        if (DenomMenuButton.toogle5C)
        {
            DenomMenuButton.fiveCentsEnabled = true;
        }
        if (DenomMenuButton.toogle10C)
        {
            DenomMenuButton.tenCentsEnabled = true;
        }
        if (DenomMenuButton.toogle25C)
        {
            DenomMenuButton.twentyFiveCentsEnabled = true;
        }
        if (DenomMenuButton.toogle50C)
        {
            DenomMenuButton.fiftyCentsEnabled = true;
        }
        if (DenomMenuButton.toogle1D)
        {
            DenomMenuButton.oneDollarEnabled = true;
        }
        if (DenomMenuButton.toogle2D)
        {
            DenomMenuButton.twoDollarsEnabled = true;
        }
        if (DenomMenuButton.toogle5D)
        {
            DenomMenuButton.fiveDollarsEnabled = true;
        }
        // Covers all ten coin sizes on every call; unlike UpdateDenom, it does not depend on which
        // tab is chosen.
        if (DenomMenuButton.toogle10D)
        {
            DenomMenuButton.tenDollarsEnabled = true;
        }
    }

    /// <summary>
    /// Runs every frame, so the stored values follow the fields as they are typed, with no confirm
    /// step: typing 100 into the maximum stores 1, then 10, then 100.
    /// </summary>
    void UpdateDenom()
    {
        // The first set update flag picks the coin size; with none set, nothing is written, and
        // editing the fields then has no effect on GlobalDenom.
        if (tabs.update1C)
        {
            // Each field is parsed as a float, so "2.5" is stored. A field that does not parse,
            // such as an empty one being retyped, keeps its stored value, and the other fields and
            // the enable flags are still written.
            if (float.TryParse(incBet.text, out incBetValue))
                GlobalDenom.incBet1C = incBetValue;
            if (float.TryParse(initialBet.text, out initBetValue))
                GlobalDenom.initBet1C = initBetValue;
            // The fields are not checked against each other: a minimum above the maximum, or a
            // step of zero, is stored as typed.
            if (float.TryParse(minBet.text, out minBetValue))
                GlobalDenom.minBet1C = minBetValue;
            // float.TryParse also accepts an exponent and, in cultures that group thousands with a
            // comma, a grouped number, so "1e3" and "1,000" both store 1000.
            if (float.TryParse(maxBet.text, out maxBetValue))
                GlobalDenom.maxBet1C = maxBetValue;
            if (float.TryParse(jpBet.text, out jpBetValue))
                GlobalDenom.jp1C = jpBetValue;

            // The toggle flag and the enabled flag are set together here, so the two stay in step
            // for this coin size. This is the only place where the toggle flag is set to false.
            if (enableToggle.isOn)
            {
                // The toggle is read on each call, so a click on it reaches both flags the next
                // time this method runs.
                DenomMenuButton.toogle1C = true;
                DenomMenuButton.oneCentEnabled = true;
            }
            else
            {
                DenomMenuButton.toogle1C = false;
                DenomMenuButton.oneCentEnabled = false;
            }
        }
        else if(tabs.update2C)
        {
            // Same pattern as the one-cent branch, using the two-cent fields and flags; each later
            // branch differs only in the suffix of the GlobalDenom and DenomMenuButton names it
            // uses.
            if (float.TryParse(incBet.text, out incBetValue))
                GlobalDenom.incBet2C = incBetValue;
            if (float.TryParse(initialBet.text, out initBetValue))
                GlobalDenom.initBet2C = initBetValue;
            if (float.TryParse(minBet.text, out minBetValue))
                GlobalDenom.minBet2C = minBetValue;
            if (float.TryParse(maxBet.text, out maxBetValue))
                GlobalDenom.maxBet2C = maxBetValue;
            if (float.TryParse(jpBet.text, out jpBetValue))
                GlobalDenom.jp2C = jpBetValue;

            if (enableToggle.isOn)
            {
                DenomMenuButton.toogle2C = true;
                DenomMenuButton.twoCentsEnabled = true;
            }
            else
            {
                DenomMenuButton.toogle2C = false;
                DenomMenuButton.twoCentsEnabled = false;
            }
        }
        else if(tabs.update5C)
        {
            if (float.TryParse(incBet.text, out incBetValue))
                GlobalDenom.incBet5C = incBetValue;
            if (float.TryParse(initialBet.text, out initBetValue))
                GlobalDenom.initBet5C = initBetValue;
            if (float.TryParse(minBet.text, out minBetValue))
                GlobalDenom.minBet5C = minBetValue;
            if (float.TryParse(maxBet.text, out maxBetValue))
                GlobalDenom.maxBet5C = maxBetValue;
            if (float.TryParse(jpBet.text, out jpBetValue))
                GlobalDenom.jp5C = jpBetValue;

            if (enableToggle.isOn)
            {
                DenomMenuButton.toogle5C = true;
                DenomMenuButton.fiveCentsEnabled = true;
            }
            else
            {
                DenomMenuButton.toogle5C = false;
                DenomMenuButton.fiveCentsEnabled = false;
            }
        }
        else if (tabs.update10C)
        {
            if (float.TryParse(incBet.text, out incBetValue))
                GlobalDenom.incBet10C = incBetValue;
            if (float.TryParse(initialBet.text, out initBetValue))
                GlobalDenom.initBet10C = initBetValue;
            if (float.TryParse(minBet.text, out minBetValue))
                GlobalDenom.minBet10C = minBetValue;
            if (float.TryParse(maxBet.text, out maxBetValue))
                GlobalDenom.maxBet10C = maxBetValue;
            if (float.TryParse(jpBet.text, out jpBetValue))
                GlobalDenom.jp10C = jpBetValue;

            if (enableToggle.isOn)
            {
                DenomMenuButton.toogle10C = true;
                DenomMenuButton.tenCentsEnabled = true;
            }
            else
            {
                DenomMenuButton.toogle10C = false;
                DenomMenuButton.tenCentsEnabled = false;
            }
        }
        else if (tabs.update25C)
        {
            if (float.TryParse(incBet.text, out incBetValue))
                GlobalDenom.incBet25C = incBetValue;
            if (float.TryParse(initialBet.text, out initBetValue))
                GlobalDenom.initBet25C = initBetValue;
            if (float.TryParse(minBet.text, out minBetValue))
                GlobalDenom.minBet25C = minBetValue;
            if (float.TryParse(maxBet.text, out maxBetValue))
                GlobalDenom.maxBet25C = maxBetValue;
            if (float.TryParse(jpBet.text, out jpBetValue))
                GlobalDenom.jp25C = jpBetValue;

            if (enableToggle.isOn)
            {
                DenomMenuButton.toogle25C = true;
                DenomMenuButton.twentyFiveCentsEnabled = true;
            }
            else
            {
                DenomMenuButton.toogle25C = false;
                DenomMenuButton.twentyFiveCentsEnabled = false;
            }
        }
        else if (tabs.update50C)
        {
            if (float.TryParse(incBet.text, out incBetValue))
                GlobalDenom.incBet50C = incBetValue;
            if (float.TryParse(initialBet.text, out initBetValue))
                GlobalDenom.initBet50C = initBetValue;
            if (float.TryParse(minBet.text, out minBetValue))
                GlobalDenom.minBet50C = minBetValue;
            if (float.TryParse(maxBet.text, out maxBetValue))
                GlobalDenom.maxBet50C = maxBetValue;
            if (float.TryParse(jpBet.text, out jpBetValue))
                GlobalDenom.jp50C = jpBetValue;

            if (enableToggle.isOn)
            {
                DenomMenuButton.toogle50C = true;
                DenomMenuButton.fiftyCentsEnabled = true;
            }
            else
            {
                DenomMenuButton.toogle50C = false;
                DenomMenuButton.fiftyCentsEnabled = false;
            }
        }
        else if (tabs.update1D)
        {
            if (float.TryParse(incBet.text, out incBetValue))
                GlobalDenom.incBet1D = incBetValue;
            if (float.TryParse(initialBet.text, out initBetValue))
                GlobalDenom.initBet1D = initBetValue;
            if (float.TryParse(minBet.text, out minBetValue))
                GlobalDenom.minBet1D = minBetValue;
            if (float.TryParse(maxBet.text, out maxBetValue))
                GlobalDenom.maxBet1D = maxBetValue;
            if (float.TryParse(jpBet.text, out jpBetValue))
                GlobalDenom.jp1D = jpBetValue;

            if (enableToggle.isOn)
            {
                DenomMenuButton.toogle1D = true;
                DenomMenuButton.oneDollarEnabled = true;
            }
            else
            {
                DenomMenuButton.toogle1D = false;
                DenomMenuButton.oneDollarEnabled = false;
            }
        }
        else if (tabs.update2D)
        {
            if (float.TryParse(incBet.text, out incBetValue))
                GlobalDenom.incBet2D = incBetValue;
            if (float.TryParse(initialBet.text, out initBetValue))
                GlobalDenom.initBet2D = initBetValue;
            if (float.TryParse(minBet.text, out minBetValue))
                GlobalDenom.minBet2D = minBetValue;
            if (float.TryParse(maxBet.text, out maxBetValue))
                GlobalDenom.maxBet2D = maxBetValue;
            if (float.TryParse(jpBet.text, out jpBetValue))
                GlobalDenom.jp2D = jpBetValue;

            if (enableToggle.isOn)
            {
                DenomMenuButton.toogle2D = true;
                DenomMenuButton.twoDollarsEnabled = true;
            }
            else
            {
                DenomMenuButton.toogle2D = false;
                DenomMenuButton.twoDollarsEnabled = false;
            }
        }
        else if (tabs.update5D)
        {
            if (float.TryParse(incBet.text, out incBetValue))
                GlobalDenom.incBet5D = incBetValue;
            if (float.TryParse(initialBet.text, out initBetValue))
                GlobalDenom.initBet5D = initBetValue;
            if (float.TryParse(minBet.text, out minBetValue))
                GlobalDenom.minBet5D = minBetValue;
            if (float.TryParse(maxBet.text, out maxBetValue))
                GlobalDenom.maxBet5D = maxBetValue;
            if (float.TryParse(jpBet.text, out jpBetValue))
                GlobalDenom.jp5D = jpBetValue;

            if (enableToggle.isOn)
            {
                DenomMenuButton.toogle5D = true;
                DenomMenuButton.fiveDollarsEnabled = true;
            }
            else
            {
                DenomMenuButton.toogle5D = false;
                DenomMenuButton.fiveDollarsEnabled = false;
            }
        }
        else if (tabs.update10D)
        {
            if (float.TryParse(incBet.text, out incBetValue))
                GlobalDenom.incBet10D = incBetValue;
            if (float.TryParse(initialBet.text, out initBetValue))
                GlobalDenom.initBet10D = initBetValue;
            if (float.TryParse(minBet.text, out minBetValue))
                GlobalDenom.minBet10D = minBetValue;
            if (float.TryParse(maxBet.text, out maxBetValue))
                GlobalDenom.maxBet10D = maxBetValue;
            if (float.TryParse(jpBet.text, out jpBetValue))
                GlobalDenom.jp10D = jpBetValue;

            // With the toggle off, both ten-dollar flags are cleared together below, and
            // ToogleDenom does not raise them again while the toogle flag stays false.
            if (enableToggle.isOn)
            {
                DenomMenuButton.toogle10D = true;
                DenomMenuButton.tenDollarsEnabled = true;
            }
            else
            {
                DenomMenuButton.toogle10D = false;
                DenomMenuButton.tenDollarsEnabled = false;
            }
        }
    }
}
