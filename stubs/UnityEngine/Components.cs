// Stand-in for the Unity engine, not Unity itself: the built-in components that the game's scripts
// use. Nothing is drawn or played: renderers, text meshes, animators and audio sources only keep the
// values set on them, so the host can print them.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// A blank placeholder image that only has a name.
	/// </summary>
	public sealed class Sprite : Object
	{
		public Sprite(string name)
		{
			this.name = name;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public sealed class MeshRenderer : Renderer
	{
	}

	public sealed class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
		public int fontSize;
	}

	public sealed class Animator : Behaviour
	{
		internal readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public string state;

		public void SetBool(string name, bool value) { bools[name] = value; }

		public void Play(string stateName) { state = stateName; }
	}

	public sealed class AudioSource : Behaviour
	{
		public bool loop;

		public void Play() { }

		public void Stop() { }
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	public class Collider2D : Behaviour
	{
	}

	/// <summary>
	/// An axis-aligned box of size at the world position of its object.
	/// </summary>
	public sealed class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);
	}
}
