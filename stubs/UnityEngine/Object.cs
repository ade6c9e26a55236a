// Stand-in for the Unity engine, not Unity itself: the object model that the game's scripts use
// (objects, components, behaviours, transforms), written from how they use it. It draws nothing;
// Player.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int made;
		internal readonly int id = ++made;
		string objectName;
		internal bool destroyed;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		/// <summary>
		/// A destroyed object compares equal to null, as in Unity.
		/// </summary>
		public static bool operator ==(Object x, Object y)
		{
			bool xNull = x is null || x.destroyed;
			bool yNull = y is null || y.destroyed;
			if (xNull || yNull)
				return xNull && yNull;
			return ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y) { return !(x == y); }

		public override bool Equals(object other) { return other is Object o ? this == o : other == null && destroyed; }

		public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

		/// <summary>
		/// Copies the object's GameObject with its children and components into the scene, named
		/// "NAME(Clone)", and returns the copy of original.
		/// </summary>
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
		{
			GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject copy = Cloner.Copy(source, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Player.Added(copy);
			return (T)map[original];
		}

		/// <summary>
		/// Destroys the object at the end of the frame; a GameObject takes its children with it.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (!(obj is null) && !obj.destroyed)
				Player.world.toDestroy.Add(obj);
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool prefab;
		bool active = true;
		string tagName = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Player.Created(this);
		}

		public Transform transform { get; private set; }

		public string tag
		{
			get { return tagName; }
			set { tagName = value; }
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Activating wakes behaviours that never had Awake; deactivating stops the coroutines of
		/// the object and its children.
		/// </summary>
		public void SetActive(bool value)
		{
			if (active == value)
				return;
			active = value;
			if (value)
				Player.Activated(this);
			else
				Player.Deactivated(this);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T found && !c.destroyed)
					return found;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			var found = new List<T>();
			foreach (Component c in components)
				if (c is T match && !c.destroyed)
					found.Add(match);
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			var c = (Component)Activator.CreateInstance(componentType, true);
			c.gameObject = this;
			components.Add(c);
			Player.ComponentAdded(c);
			return c;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Player.world.objects.FindAll(go => go.tag == tag && go.activeInHierarchy).ToArray();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set { isEnabled = value; }
		}
	}

	/// <summary>
	/// Base of the game's scripts. The engine calls their messages by name (Awake, Start, Update,
	/// FixedUpdate, OnDestroy, OnMouseDown, OnMouseUp, OnMouseExit, OnTriggerEnter2D).
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Player.StartRoutine(this, routine, null);
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartByName(methodName, new object[0]);
		}

		public Coroutine StartCoroutine(string methodName, object value)
		{
			return StartByName(methodName, new object[] { value });
		}

		Coroutine StartByName(string methodName, object[] args)
		{
			MethodInfo method = Messages.Find(GetType(), methodName, args.Length);
			if (method == null)
			{
				Player.LogError(this, "Coroutine '" + methodName + "' couldn't be started!");
				return null;
			}
			return Player.StartRoutine(this, (IEnumerator)method.Invoke(this, args), methodName);
		}

		/// <summary>
		/// Stops every coroutine of this behaviour that was started under that name.
		/// </summary>
		public void StopCoroutine(string methodName)
		{
			foreach (Routine r in Player.world.routines)
				if (r.owner == this && r.name == methodName)
					r.stopped = true;
		}

		public void Invoke(string methodName, float time)
		{
			Player.world.invokes.Add(new Invocation { owner = this, method = methodName, at = Player.world.time + time, frame = Player.world.frame });
		}

		public bool IsInvoking(string methodName)
		{
			return Player.world.invokes.Exists(i => i.owner == this && i.method == methodName);
		}
	}

	/// <summary>
	/// Position, z rotation and scale. A parent's position and z rotation move its children.
	/// </summary>
	public sealed class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		Vector3 local;
		float localAngle;

		public Vector3 localScale = new Vector3(1f, 1f, 1f);

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		/// <summary>
		/// Keeps the world position and rotation, as Unity does by default.
		/// </summary>
		public void SetParent(Transform newParent)
		{
			Vector3 world = position;
			float angle = WorldAngle;
			if (!(parentTransform is null))
				parentTransform.children.Remove(this);
			parentTransform = newParent;
			if (!(newParent is null))
				newParent.children.Add(this);
			position = world;
			localAngle = angle - (newParent is null ? 0f : newParent.WorldAngle);
		}

		public Vector3 localPosition
		{
			get { return local; }
			set { local = value; }
		}

		public Vector3 position
		{
			get
			{
				if (parentTransform is null)
					return local;
				return parentTransform.position + Turn(local, parentTransform.WorldAngle);
			}
			set
			{
				local = parentTransform is null ? value : Turn(value - parentTransform.position, -parentTransform.WorldAngle);
			}
		}

		internal float WorldAngle
		{
			get { return localAngle + (parentTransform is null ? 0f : parentTransform.WorldAngle); }
		}

		public Quaternion rotation
		{
			get { return Quaternion.FromZ(WorldAngle); }
			set { localAngle = value.ZAngle - (parentTransform is null ? 0f : parentTransform.WorldAngle); }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.FromZ(value.z); }
		}

		/// <summary>
		/// Composes the turn as Unity composes quaternions: the angle runs over the quaternion's
		/// 720 degrees, so rotation.z turns negative past 360 (eulerAngles still reads 0 to 360).
		/// </summary>
		public void Rotate(Vector3 eulers)
		{
			localAngle = Mathf.Repeat(localAngle + eulers.z, 720f);
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			Rotate(new Vector3(xAngle, yAngle, zAngle));
		}

		internal void CopyFrom(Transform other)
		{
			local = other.local;
			localAngle = other.localAngle;
			localScale = other.localScale;
		}

		static Vector3 Turn(Vector3 v, float degrees)
		{
			double a = degrees * Math.PI / 180.0;
			float c = (float)Math.Cos(a), s = (float)Math.Sin(a);
			return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
		}
	}
}
