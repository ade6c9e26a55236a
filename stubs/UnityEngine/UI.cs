// Stand-in for the Unity engine, not Unity itself: the UI controls of the settings screen and the
// scene loading that the game's scripts use.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) { listeners.Add(call); }

		public void Invoke()
		{
			foreach (UnityAction call in listeners.ToArray())
				call();
		}
	}
}

namespace UnityEngine.UI
{
	public sealed class InputField : Behaviour
	{
		public string text = "";
	}

	public sealed class Toggle : Behaviour
	{
		public bool isOn;
	}

	public sealed class Dropdown : Behaviour
	{
		public int value;
		public List<OptionData> options = new List<OptionData>();

		public sealed class OptionData
		{
			public string text;

			public OptionData(string text)
			{
				this.text = text;
			}
		}
	}

	/// <summary>
	/// A click on its object (press and release) calls the listeners wired to onClick.
	/// </summary>
	public sealed class Button : Behaviour
	{
		public UnityEvent onClick = new UnityEvent();
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>
		/// At the end of the frame, destroys the current scene's objects and builds the named
		/// scene with the builder the host registered for it.
		/// </summary>
		public static void LoadScene(string sceneName)
		{
			Player.world.sceneToLoad = sceneName;
		}
	}
}
