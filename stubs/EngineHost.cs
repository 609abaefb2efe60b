// Stand-in for the game engine: the host's side of it. Holds the scene and the scene registry, runs
// frames, and takes the host's events (keys, clicks and animation events, trigger contacts). No
// rendering and no physics: contacts come only from Contact.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<GameObject> doomed = new List<GameObject>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static AsyncOperation loading;
		internal static int frame;

		/// <summary>The last link handed to the platform to open; the host may clear it.</summary>
		public static string openedURL;
		/// <summary>Set once the game asks the platform to quit.</summary>
		public static bool quitRequested;

		/// <summary>The scene's objects, shown or hidden.</summary>
		public static IReadOnlyList<GameObject> sceneObjects => scene;

		/// <summary>Names a scene and the code that builds it, for LoadLevel.</summary>
		public static void Register(string name, Action build) => scenes[name] = build;

		/// <summary>Takes a new object out of the scene: an asset such as a prefab, copied by Instantiate.</summary>
		public static GameObject Asset(GameObject go)
		{
			scene.Remove(go);
			return go;
		}

		internal static IEnumerable<GameObject> Active() => scene.Where(g => g.activeInHierarchy);

		internal static void Load(string name)
		{
			foreach (GameObject g in scene) g.destroyed = true;
			scene.Clear();
			doomed.Clear();
			loading = null;
			Application.loadedLevelName = name;
			scenes[name]();
			// The new scene's scripts start as it loads, before it is first seen.
			StartPending();
		}

		/// <summary>The key is down for the next frame.</summary>
		public static void Press(KeyCode key) => keys.Add(key);

		/// <summary>
		/// One frame: time advances, behaviours of active objects get Start once, then Update, then
		/// their coroutines resume, then LateUpdate; destroyed objects go at the end, and a level
		/// that loads in the background moves on by a quarter and replaces the scene when complete.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			frame++;
			Time.deltaTime = deltaTime;
			Time.now += deltaTime;
			StartPending();
			foreach (MonoBehaviour b in Started()) Call(b, "Update");
			foreach (MonoBehaviour b in Started()) b.Resume();
			foreach (MonoBehaviour b in Started()) Call(b, "LateUpdate");
			foreach (GameObject g in doomed) {
				g.destroyed = true;
				scene.Remove(g);
			}
			doomed.Clear();
			keys.Clear();
			if (loading != null && (loading.progress += 0.25f) >= 1) {
				AsyncOperation done = loading;
				Load(done.level);
				done.isDone = true;
			}
		}

		/// <summary>
		/// A click or an animation event: calls the method on every script of every active object
		/// that has it. Returns how many answered.
		/// </summary>
		public static int Send(string method)
		{
			StartPending();
			return Scripts().Count(b => Call(b, method));
		}

		/// <summary>The object touches the other's collider: its scripts get OnTriggerEnter.</summary>
		public static void Contact(GameObject go, GameObject other)
		{
			StartPending();
			Collider collider = other.GetComponent<Collider>();
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList()) Call(b, "OnTriggerEnter", collider);
		}

		static void StartPending()
		{
			foreach (MonoBehaviour b in Scripts().Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start");
			}
		}

		// The scripts of the objects that are active now; one removed or hidden on the way is skipped.
		static IEnumerable<MonoBehaviour> Scripts()
		{
			foreach (MonoBehaviour b in Active().SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList()) {
				if (!b.gameObject.destroyed && b.gameObject.activeInHierarchy) yield return b;
			}
		}

		static IEnumerable<MonoBehaviour> Started() => Scripts().Where(b => b.started);

		static bool Call(MonoBehaviour b, string method, params object[] args)
		{
			MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, args.Select(a => a.GetType()).ToArray(), null);
			if (m == null) return false;
			m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
			return true;
		}
	}
}
