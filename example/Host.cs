// The host: it does the part of Unity's player for the game and no more. It registers the builders
// of the game's two scenes (Scenes.cs), loads "MainGame" first, runs frames on the engine stand-in
// in stubs/UnityEngine, and takes a person's clicks and keys as typed commands, one a line, from
// standard input or a piped file. The README lists the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns typed command lines into clicks, keys, waits and control changes on Player, and prints
/// what the player would see. Each command then runs frames, so the game's time moves on as it
/// would between a person's actions.
/// </summary>
public sealed class Host
{
	/// <summary>
	/// Show prints StateNames[MainGame.the.gameState], so a name's position in this array is the
	/// state number it stands for, for example 3 prints DENOM_SELECT.
	/// </summary>
	static readonly string[] StateNames = { "IDLE", "BALL_DROP", "SHOW_RESULTS", "DENOM_SELECT", "AUTO_PLAY", "HELP", "QUICK", "BONUS" };

	/// <summary>
	/// The time a person takes after a click or a key before the next one.
	/// </summary>
	const float MovingOn = 0.2f;

	/// <summary>
	/// Every message and every Show goes here; Main passes Console.Out.
	/// </summary>
	readonly TextWriter output;

	public Host(TextWriter output)
	{
		this.output = output;
	}

	/// <summary>
	/// "--seed N" may appear anywhere in args; for example {"--seed", "42"} gives at 0 and seed 42.
	/// When "--seed" is the last argument, no seed is set. The loop ends at the end of input or at
	/// a line that reads "quit" after trimming.
	/// </summary>
	public static void Main(string[] args)
	{
		int? seed = null;
		int at = Array.IndexOf(args, "--seed");
		if (at >= 0 && at + 1 < args.Length)
			seed = int.Parse(args[at + 1], CultureInfo.InvariantCulture);
		var host = new Host(Console.Out);
		host.Start(seed);
		Console.Out.WriteLine("Keno is running. Commands: click NAME, key KEY..., wait SECONDS, type NAME TEXT, toggle NAME on|off, choose NAME INDEX, set NAME FIELD VALUE, show, quit.");
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
			host.Do(line);
	}

	/// <summary>
	/// Loads the MainGame scene, as the engine loads the first scene, and lets it settle.
	/// </summary>
	public void Start(int? seed)
	{
		// This is seeded before Player.Start, so draws made while the scene is built and woken
		// come from the seeded sequence.
		if (seed.HasValue)
			UnityEngine.Random.InitState(seed.Value);
		Player.Start(Scenes.All, "MainGame");
		// At 1/60 s a frame, 0.5 s is 30 frames, which is enough for Start and the first Updates
		// to run before the first command.
		Player.Run(0.5f);
	}

	/// <summary>
	/// Words are split on single spaces with empty ones dropped, so extra spaces don't count. A
	/// blank line or one starting with "#" is skipped. A missing word, such as "click" alone,
	/// throws IndexOutOfRangeException, and the catch prints it as "cannot do 'click': ...". Other
	/// exceptions are not caught.
	/// </summary>
	public void Do(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0 || words[0].StartsWith("#"))
			return;
		try
		{
			Command(words);
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
		{
			output.WriteLine("cannot do '" + line.Trim() + "': " + e.Message);
		}
	}

	void Command(string[] words)
	{
		switch (words[0])
		{
			case "click":
				GameObject target = Target(words[1]);
				// Target has already printed a message when the name is not found, but the frames
				// below still run, so time moves on either way.
				if (target != null && !Player.Click(target))
					output.WriteLine(target.name + " has no enabled collider: nothing happens");
				Player.Run(MovingOn);
				break;
			case "key":
				// Key names are parsed ignoring case, and an unknown name throws
				// ArgumentException. All the keys go down in one frame and up in the next.
				Player.Keys(words.Skip(1).Select(k => Enum.Parse<KeyCode>(k, true)).ToArray());
				Player.Run(MovingOn);
				break;
			case "wait":
				// Player.Run rounds to whole frames: 0.25 s is 15 frames, and anything under 1/120
				// s runs none.
				Player.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
				break;
			case "type":
				// The rest of the line becomes the text, joined with single spaces, because the
				// words were split on spaces.
				Control<InputField>(words[1], field => field.text = string.Join(" ", words.Skip(2)));
				break;
			case "toggle":
				// Any word but "on" turns the toggle off.
				Control<Toggle>(words[1], toggle => toggle.isOn = words[2] == "on");
				break;
			case "choose":
				Control<Dropdown>(words[1], drop => drop.value = int.Parse(words[2], CultureInfo.InvariantCulture));
				break;
			case "set":
				Set(words[1], words[2], words[3]);
				break;
			case "show":
				Show();
				break;
			default:
				output.WriteLine("unknown command '" + words[0] + "'");
				break;
		}
	}

	/// <summary>
	/// The active object of that name; a copy made by Instantiate also answers to its original's
	/// name.
	/// </summary>
	GameObject Target(string name)
	{
		// Player.Find returns only the first active object with that name. The "(Clone)" name is
		// tried only when the plain name has no active match.
		GameObject go = Player.Find(name) ?? Player.Find(name + "(Clone)");
		if (go == null)
			output.WriteLine("no active object named " + name);
		return go;
	}

	/// <summary>
	/// A person's input on a settings control, seen by the game on the next frame.
	/// </summary>
	void Control<T>(string name, Action<T> change) where T : Component
	{
		GameObject go = Target(name);
		// The control must sit on the named object itself. When nothing is found, no frame runs.
		T control = go == null ? null : go.GetComponent<T>();
		if (go != null && control == null)
			output.WriteLine(name + " is not a " + typeof(T).Name);
		if (control == null)
			return;
		change(control);
		Player.Frame();
	}

	/// <summary>
	/// Changes a public field of a behaviour on the object, as the editor's inspector does.
	/// </summary>
	void Set(string name, string fieldName, string value)
	{
		GameObject go = Target(name);
		if (go == null)
			return;
		// Behaviours are checked in component order, and the first one with a public instance
		// field of that name takes the value. The value is a single word converted with the
		// invariant culture, so "0.5" works and "0,5" does not.
		foreach (MonoBehaviour behaviour in go.GetComponents<MonoBehaviour>())
		{
			FieldInfo field = behaviour.GetType().GetField(fieldName, BindingFlags.Public | BindingFlags.Instance);
			if (field != null)
			{
				field.SetValue(behaviour, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
				return;
			}
		}
		output.WriteLine(name + " has no public field " + fieldName);
	}

	/// <summary>
	/// Prints the screen as text: the game state, the texts showing, the board, the balls, the
	/// panels showing and the names to click.
	/// </summary>
	public void Show()
	{
		output.WriteLine("== scene " + Player.SceneName + ", time " + Time.time.ToString("0.00", CultureInfo.InvariantCulture) + " s");
		// Only objects active in their hierarchy count as showing for every list below.
		List<GameObject> showing = Player.Objects.Where(go => go.activeInHierarchy).ToList();
		if (Player.SceneName == "MainGame")
		{
			output.WriteLine(string.Format(CultureInfo.InvariantCulture,
				"state {0}  credit {1:0.00}  bet {2:0.00} (level {3})  coin {4:0.00}  marks {5}  win {6:0.00}  jackpot {7:0.00}  fever games {8}",
				StateNames[MainGame.the.gameState], MainGame.playerCredit, MainGame.playerBet, MainGame.betLevel,
				GlobalVar.curDenom, GlobalVar.selectCounter, MainGame.currentWin, CreditMeter.total, GlobalVar.feverCounter));
		}
		output.WriteLine("texts:");
		// A text is listed when it is non-empty and has no renderer or an enabled one; objects
		// named "Number" are left out. Lines read "parent/name: text".
		var texts = showing
			.Select(go => (go, mesh: go.GetComponent<TextMesh>(), renderer: go.GetComponent<Renderer>()))
			.Where(t => t.mesh != null && t.mesh.text != "" && (t.renderer == null || t.renderer.enabled) && t.go.name != "Number")
			.Select(t => Path(t.go) + ": " + t.mesh.text);
		// Identical lines print once with a count, for example three equal lines print one line
		// ending "(x3)".
		foreach (var group in texts.GroupBy(t => t))
			output.WriteLine("  " + group.Key + (group.Count() > 1 ? "  (x" + group.Count() + ")" : ""));
		if (Player.SceneName == "MainGame")
			Board();
		else
			Settings(showing);
		output.WriteLine("showing: " + string.Join(", ", Scenes.Panels.Where(p => Player.Find(p) != null)));
		var chips = showing.Where(go => go.tag == "DenomChip").Select(go => go.name).ToList();
		if (chips.Count > 0)
			output.WriteLine("chips: " + string.Join(", ", chips));
		// Instantiated copies, other than denomination chips, are summed by name, such as
		// "KenoBall(Clone) x20".
		foreach (var group in showing.Where(go => go.name.EndsWith("(Clone)") && go.tag != "DenomChip").GroupBy(go => go.name))
			output.WriteLine("  " + group.Key + " x" + group.Count());
		// An object is listed when a click reaches it and it has an OnMouseDown message or a UI
		// Button. Tile names are removed and replaced by one summary; RemoveAll returns how many
		// it removed.
		var clickable = showing.Where(go => Player.Clickable(go) && (Player.Handles(go, "OnMouseDown") || go.GetComponent<Button>() != null)).Select(go => go.name).ToList();
		int tiles = clickable.RemoveAll(n => n.StartsWith("Tile"));
		output.WriteLine("click: " + string.Join(", ", clickable) + (tiles > 0 ? ", Tile1 to Tile80" : ""));
	}

	void Board()
	{
		output.WriteLine("tiles (* marked, X hit, o drawn, . not marked):");
		KenoTile[] tiles = Player.Objects.Select(go => go.GetComponent<KenoTile>()).Where(t => t != null).ToArray();
		// Tiles come in the order the objects were made, ten to a row. Each row is
		// integer-divided, so with 80 tiles there are 8 rows, and each label is counter + 1.
		for (int row = 0; row < tiles.Length / 10; row++)
		{
			var line = tiles.Skip(row * 10).Take(10).Select(t => (t.counter + 1).ToString().PadLeft(3) + TileMark(t));
			output.WriteLine(" " + string.Join("", line));
		}
		var balls = Player.Objects.Select(go => go.GetComponent<KenoBall>()).Where(b => b != null);
		output.WriteLine("balls: " + string.Join(", ", balls.Select(b => b.sprite.sprite == null ? "-" : b.sprite.sprite.name)));
		Vector3 chip = Player.Find("TopperChip").transform.position, bug = Player.Find("TopperLadybug").transform.position;
		output.WriteLine(string.Format(CultureInfo.InvariantCulture, "topper: chip at height {0:0.00} ({1}), ladybug at ({2:0.00}, {3:0.00})", chip.y, Drop.topperDown ? "pressed down" : "up", bug.x, bug.y));
		GameObject pointer = Player.Find("Pointer");
		if (pointer != null)
		{
			ScalePetal petal = pointer.GetComponent<ScalePetal>();
			// The wheel's gameState indexes a five-name array, where 2 means "spinning".
			output.WriteLine("wheel: pointer on petal " + petal.currentPetal + " " + (petal.number.sprite == null ? "" : petal.number.sprite.name) + (petal.bugSprite.enabled ? " with a bug" : "") + ", wheel " + new[] { "idle", "starting", "spinning", "slowing", "stopped" }[Player.Find("Wheel").GetComponent<RotateWheel>().gameState]);
		}
	}

	/// <summary>
	/// Color equality allows a 1e-4 difference per channel. The checks run in order yellow, red,
	/// light purple, and any other colour prints ".".
	/// </summary>
	static string TileMark(KenoTile tile)
	{
		Color c = tile.tile.color;
		if (c == Color.yellow)
			return "*";
		if (c == Color.red)
			return "X";
		if (c == tile.lightPurple)
			return "o";
		return ".";
	}

	/// <summary>
	/// One object can print several lines if it carries more than one kind of control.
	/// </summary>
	void Settings(List<GameObject> showing)
	{
		foreach (GameObject go in showing)
		{
			if (go.GetComponent<InputField>() is InputField field)
				output.WriteLine("  field " + go.name + ": " + field.text);
			if (go.GetComponent<Toggle>() is Toggle toggle)
				output.WriteLine("  toggle " + go.name + ": " + (toggle.isOn ? "on" : "off"));
			if (go.GetComponent<Dropdown>() is Dropdown drop)
				output.WriteLine("  dropdown " + go.name + ": " + drop.value + " " + (drop.value < drop.options.Count ? drop.options[drop.value].text : "") + " (" + string.Join(", ", drop.options.Select((o, i) => i + " " + o.text)) + ")");
			if (go.GetComponent<TabNumber>() is TabNumber tab)
			{
				SpriteRenderer sprite = go.GetComponent<SpriteRenderer>();
				// tabNumber starts at 1, so tab 1 reads CoinNames[0]. A green sprite means
				// enabled, and sorting order 15 means selected.
				output.WriteLine("  tab " + go.name + " (" + Scenes.CoinNames[tab.tabNumber - 1] + "): " + (sprite.color == Color.green ? "enabled" : "not enabled") + (sprite.sortingOrder == 15 ? ", selected" : ""));
			}
		}
	}

	/// <summary>
	/// Only the direct parent is shown, for example "Panel/Title", not the full chain.
	/// </summary>
	static string Path(GameObject go)
	{
		Transform parent = go.transform.parent;
		return parent == null ? go.name : parent.gameObject.name + "/" + go.name;
	}
}
