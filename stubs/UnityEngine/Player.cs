// Stand-in for the Unity engine, not Unity itself: the player loop that Unity runs for a game's
// scenes, and the calls a host (example/) uses to load scenes, run frames, click and press keys.
// Unity's own scene files and renderer are not here: the host builds the scenes in code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	sealed class Routine
	{
		public MonoBehaviour owner;
		public string name;
		public IEnumerator steps;
		public double wakeAt;
		public int frame;
		public bool stopped;
		public bool done;
	}

	sealed class Invocation
	{
		public MonoBehaviour owner;
		public string method;
		public double at;
		public int frame;
	}

	sealed class World
	{
		public IDictionary<string, Action> scenes = new Dictionary<string, Action>();
		public string sceneName;
		public string sceneToLoad;
		public bool building;
		public readonly List<GameObject> objects = new List<GameObject>();
		public readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		public readonly List<Routine> routines = new List<Routine>();
		public readonly List<Invocation> invokes = new List<Invocation>();
		public readonly List<Object> toDestroy = new List<Object>();
		public readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		public readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
		public readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
		public readonly HashSet<KeyCode> toPress = new HashSet<KeyCode>();
		public readonly HashSet<KeyCode> toRelease = new HashSet<KeyCode>();
		public HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		public GameObject pressTarget;
		public GameObject pressed;
		public bool pressedCollider;
		public bool releasePending;
		public double time;
		public double fixedTime;
		public double accumulator;
		public int frame;
	}

	/// <summary>
	/// Runs the frames. One frame is 1/60 s of simulated time: fixed steps of 0.02 s of scaled time
	/// (FixedUpdate, then trigger checks), then mouse events, then Update, then the coroutines and
	/// Invoke calls that are due, then Destroy and a pending scene load. Behaviours are called in
	/// the order they were added to the scene.
	/// </summary>
	public static class Player
	{
		internal static World world = new World();

		/// <summary>
		/// Where Debug.Log and the exceptions of scripts go; standard error unless the host says
		/// otherwise.
		/// </summary>
		public static Action<string> Log = Console.Error.WriteLine;

		public const float FrameTime = 1f / 60f;

		/// <summary>
		/// Starts a game: registers the scene builders and loads the first scene, as the engine
		/// loads the first scene of a build.
		/// </summary>
		public static void Start(IDictionary<string, Action> scenes, string firstScene)
		{
			world = new World { scenes = scenes };
			Time.time = 0f;
			Time.deltaTime = 0f;
			Time.timeScale = 1f;
			Load(firstScene);
		}

		public static string SceneName { get { return world.sceneName; } }

		/// <summary>
		/// The objects of the current scene, in the order they were made.
		/// </summary>
		public static IReadOnlyList<GameObject> Objects { get { return world.objects; } }

		/// <summary>
		/// The first active object of that name, or null.
		/// </summary>
		public static GameObject Find(string name)
		{
			return world.objects.Find(go => go.name == name && go.activeInHierarchy);
		}

		/// <summary>
		/// Takes an object that the host made out of the scene: a prefab gets no messages and is
		/// only copied by Instantiate.
		/// </summary>
		public static GameObject Prefab(GameObject go)
		{
			foreach (GameObject part in Tree(go))
			{
				part.prefab = true;
				world.objects.Remove(part);
				foreach (Component c in part.components)
					if (c is MonoBehaviour mb)
						world.behaviours.Remove(mb);
			}
			return go;
		}

		/// <summary>
		/// Whether a behaviour of the object has that message, such as OnMouseDown.
		/// </summary>
		public static bool Handles(GameObject go, string message)
		{
			foreach (Component c in go.components)
				if (c is MonoBehaviour && Messages.Find(c.GetType(), message, 0) != null)
					return true;
			return false;
		}

		static bool HasCollider(GameObject go)
		{
			foreach (Component c in go.components)
				if (c is Collider2D col && col.enabled)
					return true;
			return false;
		}

		/// <summary>
		/// Whether a click on the object reaches it: it is active and has an enabled collider or a
		/// UI button.
		/// </summary>
		public static bool Clickable(GameObject go)
		{
			return go != null && go.activeInHierarchy && (HasCollider(go) || go.GetComponent<UI.Button>() != null);
		}

		/// <summary>
		/// A person's click: the button is held about 0.1 s of frames, then released.
		/// </summary>
		public static bool Click(GameObject go)
		{
			if (!Clickable(go))
				return false;
			world.pressTarget = go;
			Run(0.1f);
			world.releasePending = true;
			Frame();
			return true;
		}

		/// <summary>
		/// Holds the keys together for one frame, then releases them on the next.
		/// </summary>
		public static void Keys(params KeyCode[] keys)
		{
			world.toPress.UnionWith(keys);
			Frame();
			world.toRelease.UnionWith(keys);
			Frame();
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames; i++)
				Frame();
		}

		public static void Frame()
		{
			world.frame++;
			world.down.Clear();
			world.up.Clear();
			foreach (KeyCode k in world.toPress)
				if (world.held.Add(k))
					world.down.Add(k);
			foreach (KeyCode k in world.toRelease)
				if (world.held.Remove(k))
					world.up.Add(k);
			world.toPress.Clear();
			world.toRelease.Clear();

			double dt = FrameTime * (double)Time.timeScale;
			world.accumulator += dt;
			while (world.accumulator >= Time.fixedDeltaTime - 1e-9)
			{
				world.accumulator -= Time.fixedDeltaTime;
				world.fixedTime += Time.fixedDeltaTime;
				Time.time = (float)world.fixedTime;
				Time.deltaTime = Time.fixedDeltaTime;
				RunStarts();
				Broadcast("FixedUpdate");
				Triggers();
			}
			world.time += dt;
			Time.time = (float)world.time;
			Time.deltaTime = (float)dt;

			Mouse();
			RunStarts();
			Broadcast("Update");
			RunRoutines();
			RunInvokes();
			Cleanup();
			if (world.sceneToLoad != null)
			{
				string next = world.sceneToLoad;
				world.sceneToLoad = null;
				Unload();
				Load(next);
			}
		}

		static void Load(string name)
		{
			world.sceneName = name;
			world.building = true;
			try
			{
				world.scenes[name]();
			}
			finally
			{
				world.building = false;
			}
			foreach (MonoBehaviour mb in world.behaviours.ToArray())
				if (mb.gameObject.activeInHierarchy)
					Awake(mb);
		}

		static void Unload()
		{
			foreach (GameObject go in world.objects.ToArray())
				if (go.transform.parent is null)
					DestroyTree(go);
			Compact();
			world.routines.Clear();
			world.invokes.Clear();
			world.touching.Clear();
			world.pressed = null;
		}

		internal static void Created(GameObject go)
		{
			world.objects.Add(go);
		}

		internal static void ComponentAdded(Component c)
		{
			if (c is MonoBehaviour mb && !c.gameObject.prefab)
			{
				world.behaviours.Add(mb);
				if (!world.building && c.gameObject.activeInHierarchy)
					Awake(mb);
			}
		}

		/// <summary>
		/// Registers an instantiated copy and wakes its behaviours.
		/// </summary>
		internal static void Added(GameObject root)
		{
			var added = new List<MonoBehaviour>();
			foreach (GameObject part in Tree(root))
				foreach (Component c in part.components)
					if (c is MonoBehaviour mb)
						added.Add(mb);
			world.behaviours.AddRange(added);
			if (!world.building)
				foreach (MonoBehaviour mb in added)
					if (mb.gameObject.activeInHierarchy)
						Awake(mb);
		}

		internal static void Activated(GameObject go)
		{
			if (world.building || go.prefab || !go.activeInHierarchy)
				return;
			foreach (GameObject part in Tree(go))
				foreach (Component c in part.components.ToArray())
					if (c is MonoBehaviour mb && part.activeInHierarchy)
						Awake(mb);
		}

		internal static void Deactivated(GameObject go)
		{
			foreach (Routine r in world.routines)
				if (!r.owner.gameObject.activeInHierarchy)
					r.stopped = true;
		}

		static IEnumerable<GameObject> Tree(GameObject go)
		{
			yield return go;
			foreach (Transform child in go.transform.children.ToArray())
				foreach (GameObject part in Tree(child.gameObject))
					yield return part;
		}

		static void Awake(MonoBehaviour mb)
		{
			if (mb.awoken || mb.destroyed)
				return;
			mb.awoken = true;
			Call(mb, "Awake");
		}

		static void RunStarts()
		{
			for (int i = 0; i < world.behaviours.Count; i++)
			{
				MonoBehaviour mb = world.behaviours[i];
				if (!mb.started && mb.awoken && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy)
				{
					mb.started = true;
					Call(mb, "Start");
				}
			}
		}

		static void Broadcast(string message)
		{
			foreach (MonoBehaviour mb in world.behaviours.ToArray())
				if (mb.started && !mb.destroyed && mb.enabled && mb.gameObject.activeInHierarchy)
					Call(mb, message);
		}

		static void Send(GameObject go, string message, params object[] args)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour mb && mb.enabled && !mb.destroyed)
					Call(mb, message, args);
		}

		static void Call(MonoBehaviour mb, string message, params object[] args)
		{
			MethodInfo method = Messages.Find(mb.GetType(), message, args.Length);
			if (method == null)
				return;
			try
			{
				object result = method.Invoke(mb, args);
				if (result is IEnumerator steps)
					StartRoutine(mb, steps, null);
			}
			catch (TargetInvocationException e)
			{
				LogException(mb, message, e.InnerException);
			}
		}

		internal static void LogError(MonoBehaviour mb, string text)
		{
			Log(text + " (object '" + mb.gameObject.name + "')");
		}

		static void LogException(MonoBehaviour mb, string where, Exception e)
		{
			Log(e.GetType().Name + ": " + e.Message + " in " + mb.GetType().Name + "." + where + " (object '" + mb.gameObject.name + "')");
		}

		static void Mouse()
		{
			if (world.pressTarget != null)
			{
				GameObject go = world.pressTarget;
				world.pressTarget = null;
				if (Clickable(go))
				{
					world.pressed = go;
					world.pressedCollider = HasCollider(go);
					if (world.pressedCollider)
						Send(go, "OnMouseDown");
				}
			}
			if (world.releasePending)
			{
				world.releasePending = false;
				GameObject go = world.pressed;
				world.pressed = null;
				if (go != null && go.activeInHierarchy)
				{
					if (world.pressedCollider)
					{
						Send(go, "OnMouseUp");
						Send(go, "OnMouseExit");
					}
					UI.Button button = go.GetComponent<UI.Button>();
					if (button != null && button.enabled)
						button.onClick.Invoke();
				}
			}
		}

		/// <summary>
		/// OnTriggerEnter2D goes to the behaviours of both objects when two enabled boxes begin to
		/// overlap. Only pairs with an object that listens for it are checked.
		/// </summary>
		static void Triggers()
		{
			var boxes = new List<BoxCollider2D>();
			var listeners = new List<BoxCollider2D>();
			foreach (GameObject go in world.objects)
			{
				if (!go.activeInHierarchy)
					continue;
				foreach (Component c in go.components)
				{
					if (c is BoxCollider2D box && box.enabled)
					{
						boxes.Add(box);
						if (Listens(go))
							listeners.Add(box);
					}
				}
			}
			var now = new HashSet<(Collider2D, Collider2D)>();
			var entered = new List<(Collider2D, Collider2D)>();
			foreach (BoxCollider2D a in listeners)
			{
				foreach (BoxCollider2D b in boxes)
				{
					if (a.gameObject == b.gameObject || !Overlap(a, b))
						continue;
					var pair = a.id < b.id ? ((Collider2D)a, (Collider2D)b) : (b, a);
					if (now.Add(pair) && !world.touching.Contains(pair))
						entered.Add(pair);
				}
			}
			world.touching = now;
			foreach (var (a, b) in entered)
			{
				Send(a.gameObject, "OnTriggerEnter2D", b);
				Send(b.gameObject, "OnTriggerEnter2D", a);
			}
		}

		static bool Listens(GameObject go)
		{
			foreach (Component c in go.components)
				if (c is MonoBehaviour && Messages.Find(c.GetType(), "OnTriggerEnter2D", 1) != null)
					return true;
			return false;
		}

		static bool Overlap(BoxCollider2D a, BoxCollider2D b)
		{
			Vector3 p = a.transform.position, q = b.transform.position;
			return Math.Abs(p.x - q.x) < (a.size.x + b.size.x) / 2f && Math.Abs(p.y - q.y) < (a.size.y + b.size.y) / 2f;
		}

		internal static Coroutine StartRoutine(MonoBehaviour owner, IEnumerator steps, string name)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				LogError(owner, "Coroutine couldn't be started because the game object is inactive!");
				return null;
			}
			var r = new Routine { owner = owner, name = name, steps = steps };
			world.routines.Add(r);
			Step(r);
			return new Coroutine();
		}

		static void Step(Routine r)
		{
			try
			{
				if (!r.steps.MoveNext())
				{
					r.done = true;
					return;
				}
				r.frame = world.frame;
				r.wakeAt = r.steps.Current is WaitForSeconds wait ? world.time + wait.seconds : 0.0;
			}
			catch (Exception e)
			{
				r.done = true;
				LogException(r.owner, "coroutine " + (r.name ?? "") , e);
			}
		}

		static void RunRoutines()
		{
			foreach (Routine r in world.routines.ToArray())
			{
				if (r.done || r.stopped || r.owner.destroyed || r.frame >= world.frame || world.time + 1e-6 < r.wakeAt)
					continue;
				Step(r);
			}
			world.routines.RemoveAll(r => r.done || r.stopped || r.owner.destroyed);
		}

		static void RunInvokes()
		{
			foreach (Invocation i in world.invokes.ToArray())
			{
				if (i.owner.destroyed || i.frame >= world.frame || world.time + 1e-6 < i.at)
					continue;
				world.invokes.Remove(i);
				Call(i.owner, i.method);
			}
			world.invokes.RemoveAll(i => i.owner.destroyed);
		}

		static void Cleanup()
		{
			while (world.toDestroy.Count > 0)
			{
				Object[] batch = world.toDestroy.ToArray();
				world.toDestroy.Clear();
				foreach (Object o in batch)
				{
					if (o is GameObject go)
						DestroyTree(go);
					else if (o is Component c && !c.destroyed)
						DestroyComponent(c);
				}
			}
			Compact();
		}

		static void DestroyTree(GameObject go)
		{
			if (go.destroyed)
				return;
			foreach (Transform child in go.transform.children.ToArray())
				DestroyTree(child.gameObject);
			foreach (Component c in go.components.ToArray())
				DestroyComponent(c);
			go.destroyed = true;
			if (!(go.transform.parent is null))
				go.transform.parent.children.Remove(go.transform);
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour mb && mb.awoken)
				Call(mb, "OnDestroy");
			c.destroyed = true;
			if (!(c is Transform))
				c.gameObject.components.Remove(c);
		}

		static void Compact()
		{
			world.objects.RemoveAll(go => go.destroyed);
			world.behaviours.RemoveAll(mb => mb.destroyed);
		}
	}

	/// <summary>
	/// Finds a message or coroutine method by name, whatever its access, also where a base class
	/// declares it.
	/// </summary>
	static class Messages
	{
		static readonly Dictionary<(Type, string, int), MethodInfo> found = new Dictionary<(Type, string, int), MethodInfo>();

		public static MethodInfo Find(Type type, string name, int parameters)
		{
			var key = (type, name, parameters);
			if (found.TryGetValue(key, out MethodInfo method))
				return method;
			for (Type t = type; method == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == parameters)
					{
						method = m;
						break;
					}
			found[key] = method;
			return method;
		}
	}

	/// <summary>
	/// Copies a GameObject with its children and components for Instantiate. Scripts' serialized
	/// fields (public ones) are copied, engine components' state whole; references to the
	/// original's own objects and components point at the copy's.
	/// </summary>
	static class Cloner
	{
		public static GameObject Copy(GameObject source, Dictionary<object, object> map)
		{
			var pairs = new List<(Component, Component)>();
			GameObject root = CopyTree(source, null, map, pairs);
			foreach (var (from, to) in pairs)
				CopyFields(from, to, map);
			return root;
		}

		static GameObject CopyTree(GameObject source, Transform parent, Dictionary<object, object> map, List<(Component, Component)> pairs)
		{
			var go = new GameObject(source.name);
			go.tag = source.tag;
			go.transform.parent = parent;
			go.transform.CopyFrom(source.transform);
			map[source] = go;
			map[source.transform] = go.transform;
			foreach (Component c in source.components)
			{
				if (c is Transform)
					continue;
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				copy.gameObject = go;
				go.components.Add(copy);
				map[c] = copy;
				pairs.Add((c, copy));
			}
			foreach (Transform child in source.transform.children)
				CopyTree(child.gameObject, go.transform, map, pairs);
			if (!source.activeSelf)
				go.SetActive(false);
			return go;
		}

		static void CopyFields(Component from, Component to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != typeof(Component); t = t.BaseType)
			{
				if (t == typeof(MonoBehaviour))
					continue;
				bool engine = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (!engine && !f.IsPublic)
						continue;
					object value = f.GetValue(from);
					if (f.IsInitOnly)
					{
						if (value is IDictionary entries)
							foreach (DictionaryEntry e in entries)
								((IDictionary)f.GetValue(to))[e.Key] = e.Value;
						continue;
					}
					f.SetValue(to, CopyValue(value, map));
				}
			}
		}

		static object CopyValue(object value, Dictionary<object, object> map)
		{
			if (value == null)
				return null;
			if (value is Object o)
				return map.TryGetValue(o, out object copy) ? copy : o;
			Type t = value.GetType();
			if (t.IsValueType || value is string || value is Delegate)
				return value;
			if (value is Array array)
			{
				Array copy = Array.CreateInstance(t.GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
					copy.SetValue(CopyValue(array.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && t.IsGenericType)
			{
				var copy = (IList)Activator.CreateInstance(t);
				foreach (object item in list)
					copy.Add(CopyValue(item, map));
				return copy;
			}
			if (t.IsDefined(typeof(SerializableAttribute), false))
			{
				object copy = Activator.CreateInstance(t, true);
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public))
					f.SetValue(copy, CopyValue(f.GetValue(value), map));
				return copy;
			}
			return value;
		}
	}
}
