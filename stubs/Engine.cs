// Stand-in for the Unity player loop: scenes, frames, life-cycle messages, coroutines, Invoke,
// trigger overlaps and scene loading. The example fills the scene table and runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class YieldInstruction { }
	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator steps;
		internal float wakeAt;
		internal int wakeFrame;
		internal bool done;
	}
	public class WaitForSeconds : YieldInstruction
	{
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public static class Engine
	{
		// Scene name to the code that builds its objects, as its scene file would.
		public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static Action<string> SceneLoaded;
		public static float frameSeconds = 1f / 60;
		public static bool quitting;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Coroutine> routines = new List<Coroutine>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static bool building;
		static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		static string pendingScene;
		static int frame;
		internal static string loadedScene = "";

		internal class Invocation { public MonoBehaviour owner; public string method; public float at; }

		public static IEnumerable<GameObject> All { get { return objects.Where(o => !o.destroyed); } }

		// Takes an object and its children out of the scene, as a prefab kept in the project.
		public static GameObject Prefab(GameObject go)
		{
			objects.Remove(go);
			foreach (var child in go.transform.children) Prefab(child.gameObject);
			return go;
		}

		internal static void RequestLoad(string name)
		{
			if (!scenes.ContainsKey(name))
			{
				Debug.LogError("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			pendingScene = name;
		}

		// Loads the scene asked for during the last frame or command, if any.
		public static void LoadPending()
		{
			if (pendingScene == null) return;
			string name = pendingScene;
			pendingScene = null;
			foreach (var o in objects) o.destroyed = true;
			objects.Clear();
			routines.Clear();
			invokes.Clear();
			touching.Clear();
			loadedScene = name;
			building = true;
			try { scenes[name](); } finally { building = false; }
			AwakeObjects();
			SceneLoaded?.Invoke(name);
		}

		static List<MonoBehaviour> Live()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
		}

		internal static void AwakeObjects()
		{
			if (building) return;
			foreach (var b in Live().Where(b => !b.awoken))
			{
				b.awoken = true;
				Call(b, "Awake");
			}
		}

		public static void Frame()
		{
			frame++;
			Input.NextFrame();
			Time.Advance(frameSeconds);
			StartBehaviours();
			// Update runs before the trigger check here, while Unity runs its physics step,
			// trigger messages included, before Update.
			foreach (var b in Live().Where(b => b.enabled && b.started && b.gameObject.activeInHierarchy)) Call(b, "Update");
			Triggers();
			foreach (var c in routines.ToList().Where(c => !c.done && c.wakeFrame <= frame && c.wakeAt <= Time.time && !c.owner.gameObject.destroyed)) Step(c);
			routines.RemoveAll(c => c.done || c.owner.gameObject.destroyed);
			foreach (var i in invokes.Where(i => i.at <= Time.time).ToList())
			{
				invokes.Remove(i);
				if (!i.owner.gameObject.destroyed) Call(i.owner, i.method);
			}
			// OnGUI is called once a frame here, whereas Unity can call it several times a frame,
			// once for each GUI event.
			foreach (var b in Live().Where(b => b.enabled && b.started)) Call(b, "OnGUI");
			LoadPending();
		}

		// Main, then Start, for each behaviour before its first Update, as the first frame after a
		// load does before any input reaches the scene.
		public static void StartBehaviours()
		{
			AwakeObjects();
			foreach (var b in Live().Where(b => b.enabled && !b.started))
			{
				b.started = true;
				Call(b, "Main");
				Call(b, "Start");
			}
		}

		internal static void Step(Coroutine c)
		{
			try
			{
				if (!c.steps.MoveNext()) { c.done = true; return; }
			}
			catch (Exception e) { c.done = true; Debug.LogException(e); return; }
			var wait = c.steps.Current as WaitForSeconds;
			c.wakeAt = Time.time + (wait == null ? 0 : wait.seconds);
			c.wakeFrame = frame + 1;
		}

		// Calls a message method by name, at any access level, as Unity does; one that returns
		// IEnumerator runs as a coroutine.
		public static void Call(MonoBehaviour target, string method, params object[] args)
		{
			MethodInfo m = Method(target.GetType(), method, args.Length);
			if (m == null) return;
			try
			{
				object result = m.Invoke(target, args);
				if (result is IEnumerator routine) target.StartCoroutine(routine);
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
		}

		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		public static MethodInfo Method(Type type, string name, int arguments)
		{
			if (methods.TryGetValue((type, name, arguments), out MethodInfo m)) return m;
			for (Type t = type; m == null && t != null; t = t.BaseType)
				m = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == arguments);
			return methods[(type, name, arguments)] = m;
		}

		static void Triggers()
		{
			var colliders = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Collider>()).ToList();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider a = colliders[i], b = colliders[j];
					if (!a.isTrigger && !b.isTrigger) continue;
					Vector3 pa = a.transform.position, pb = b.transform.position;
					// The test compares boxes of the given size around the positions and ignores
					// rotation and scale, which Unity's colliders take into account.
					bool overlap = Math.Abs(pa.x - pb.x) * 2 < a.size.x + b.size.x
						&& Math.Abs(pa.y - pb.y) * 2 < a.size.y + b.size.y
						&& Math.Abs(pa.z - pb.z) * 2 < a.size.z + b.size.z;
					if (!overlap) { touching.Remove((a, b)); continue; }
					if (!touching.Add((a, b))) continue;
					// Only OnTriggerEnter is sent, once when a pair starts to overlap. Unity also
					// sends OnTriggerStay while the overlap lasts and OnTriggerExit when it ends,
					// and this stub never does either.
					a.gameObject.SendMessage("OnTriggerEnter", b);
					b.gameObject.SendMessage("OnTriggerEnter", a);
				}
		}

		internal static GameObject Clone(GameObject source, Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name) { tag = source.tag };
			copy.SetActive(source.activeSelf);
			map[source] = copy;
			map[source.transform] = copy.transform;
			foreach (var c in source.components)
			{
				Component n = c == source.transform && c.GetType() == typeof(Transform) ? copy.transform : (Component)Activator.CreateInstance(c.GetType());
				map[c] = n;
				foreach (var f in Fields(c.GetType()))
					if (f.DeclaringType != typeof(MonoBehaviour) && f.Name != "children") f.SetValue(n, f.GetValue(c));
				if (n != copy.transform) copy.Attach(n);
			}
			copy.transform.SetParent(parent);
			foreach (var child in source.transform.children.ToList()) Clone(child.gameObject, copy.transform, map);
			return copy;
		}

		// Points references inside a clone at the cloned parts, as Instantiate does.
		internal static void Remap(Dictionary<object, object> map)
		{
			foreach (var n in map.Values.OfType<Component>())
				foreach (var f in Fields(n.GetType()))
				{
					object v = f.GetValue(n);
					if (v != null && !(v is Transform && f.DeclaringType == typeof(Transform)) && map.TryGetValue(v, out object mapped)) f.SetValue(n, mapped);
				}
		}

		// A component's own fields, at every access level, below Component.
		static IEnumerable<FieldInfo> Fields(Type type)
		{
			for (Type t = type; t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
					yield return f;
		}
	}

	public static class Time
	{
		public static float time, deltaTime, smoothDeltaTime;
		public static float timeScale = 1;
		internal static void Advance(float seconds)
		{
			// smoothDeltaTime simply equals deltaTime here, whereas Unity smooths it over recent
			// frames.
			deltaTime = smoothDeltaTime = seconds * timeScale;
			time += deltaTime;
		}
	}

	public enum KeyCode { A, B, UpArrow }

	public static class Input
	{
		static readonly HashSet<string> held = new HashSet<string>(), once = new HashSet<string>();
		static HashSet<string> now = new HashSet<string>(), before = new HashSet<string>();

		public static void Hold(string key) { held.Add(key); }
		public static void Release(string key) { held.Remove(key); }
		public static void Press(string key) { once.Add(key); }

		internal static void NextFrame()
		{
			before = now;
			now = new HashSet<string>(held.Concat(once));
			once.Clear();
		}

		static string Name(KeyCode key) { return key == KeyCode.UpArrow ? "up" : key.ToString().ToLowerInvariant(); }
		public static bool GetKey(string name) { return now.Contains(name); }
		public static bool GetKey(KeyCode key) { return GetKey(Name(key)); }
		public static bool GetKeyDown(string name) { return now.Contains(name) && !before.Contains(name); }
		public static bool GetKeyDown(KeyCode key) { return GetKeyDown(Name(key)); }
	}
}
