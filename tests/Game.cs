using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game started as the host starts it, driven by the host's commands. The game keeps its state
/// in static fields and Unity starts each game in a new process, so every game here starts from
/// the statics as they were when the test process started.
/// </summary>
sealed class Game
{
	static List<(FieldInfo, object)> statics;

	public readonly List<string> Log = new List<string>();
	readonly StringWriter screen = new StringWriter();
	readonly Host host;

	[ModuleInitializer]
	internal static void KeepStatics()
	{
		statics = new[] { typeof(MainGame).Assembly, typeof(Player).Assembly }
			.SelectMany(a => a.GetTypes())
			.Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly)
			.Select(f => (f, Copy(f.GetValue(null))))
			.ToList();
	}

	static object Copy(object value)
	{
		return value is Array array ? array.Clone() : value;
	}

	/// <summary>
	/// Starts the game with a seed and, unless coin is null, picks that coin chip.
	/// </summary>
	public Game(int seed = 1, string coin = "Chip01_1c")
	{
		foreach (var (field, value) in statics)
			field.SetValue(null, Copy(value));
		Player.Log = Log.Add;
		host = new Host(screen);
		host.Start(seed);
		if (coin != null)
			Do("click " + coin, "wait 0.5");
	}

	public void Do(params string[] lines)
	{
		foreach (string line in lines)
			host.Do(line);
	}

	public void Mark(params int[] numbers)
	{
		foreach (int n in numbers)
			Do("click Tile" + n);
		Do("wait 0.2");
	}

	/// <summary>
	/// Runs frames until the condition holds, for at most the seconds given.
	/// </summary>
	public void WaitFor(Func<bool> condition, float seconds = 30f)
	{
		for (float t = 0; !condition(); t += Player.FrameTime)
		{
			Assert.True(t < seconds, "waited " + seconds + " s in vain");
			Player.Frame();
		}
	}

	public string Text(string name)
	{
		return Player.Find(name).GetComponent<TextMesh>().text;
	}

	public bool Showing(string name)
	{
		return Player.Find(name) != null;
	}

	public bool Clickable(string name)
	{
		return Player.Clickable(Player.Find(name));
	}

	public int[] Marks
	{
		get { return Enumerable.Range(1, 80).Where(n => GlobalVar.selectNumbers[n - 1]).ToArray(); }
	}

	public string Screen
	{
		get
		{
			screen.GetStringBuilder().Clear();
			host.Show();
			return screen.ToString();
		}
	}

	/// <summary>
	/// No exception from an unset scene field. One exception is the game's own: once a reset has
	/// emptied BallDraw.ballDraw while resetBalls is set, KenoBall.Update reads past its end until
	/// the next draw.
	/// </summary>
	public void NoErrors()
	{
		Assert.DoesNotContain(Log, line => (line.Contains("Exception") && !line.StartsWith("IndexOutOfRangeException: Index was outside the bounds of the array. in KenoBall.Update")) || line.Contains("couldn't"));
	}
}
