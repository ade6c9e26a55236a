// Stand-in for the Unity engine, not Unity itself: time, input, logging, coroutine yields and the
// inspector attributes that the game's scripts use.
using System;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>
		/// Scaled time since the game started; inside FixedUpdate, the time of that fixed step.
		/// </summary>
		public static float time;

		/// <summary>
		/// The frame's scaled duration; inside FixedUpdate, the fixed step.
		/// </summary>
		public static float deltaTime;

		public static float timeScale = 1f;

		public const float fixedDeltaTime = 0.02f;
	}

	public enum KeyCode
	{
		None = 0,
		Space = 32,
		A = 97,
		B = 98,
		M = 109,
		RightShift = 303,
		LeftShift = 304,
		RightControl = 305,
		LeftControl = 306,
	}

	/// <summary>
	/// Keys as the host holds them: GetKeyDown on the first frame held, GetKey while held, GetKeyUp
	/// on the frame after release.
	/// </summary>
	public static class Input
	{
		public static bool GetKey(KeyCode key) { return Player.world.held.Contains(key); }

		public static bool GetKeyDown(KeyCode key) { return Player.world.down.Contains(key); }

		public static bool GetKeyUp(KeyCode key) { return Player.world.up.Contains(key); }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Player.Log(Convert.ToString(message));
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal Coroutine()
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	[AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
	public sealed class SpaceAttribute : Attribute
	{
		public SpaceAttribute(float height) { }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute
	{
	}
}
