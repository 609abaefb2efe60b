// Stand-in for the game engine: its objects, components and behaviours, with only the members
// that the scripts in src/ call. Nothing is rendered; see EngineHost for the frame.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		internal virtual bool Gone => destroyed;

		// The engine's null rules: a destroyed object equals null and is false.
		static bool IsNull(Object o) => (object)o == null || o.Gone;
		public static bool operator ==(Object a, Object b) => IsNull(a) ? IsNull(b) : !IsNull(b) && ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !IsNull(o);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		/// <summary>Puts a live copy of a game object into the scene, with its scripts' current field values.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in source.components) {
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour b) {
					b.started = false;
					b.routines = new List<MonoBehaviour.Routine>();
				}
				copy.components.Add(clone);
			}
			return copy;
		}

		/// <summary>Removes a game object at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			GameObject go = (GameObject)obj;
			if (!EngineHost.doomed.Contains(go)) EngineHost.doomed.Add(go);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		/// <summary>A new game object is a scene object.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			EngineHost.scene.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name) => EngineHost.Active().FirstOrDefault(g => g.name == name);

		public static GameObject[] FindGameObjectsWithTag(string tag) => EngineHost.Active().Where(g => g.tag == tag).ToArray();
	}

	public class Component : Object
	{
		public GameObject gameObject;

		internal override bool Gone => gameObject.destroyed;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		public Transform parent;
		public Vector3 localPosition;
		public Quaternion rotation;
		public Vector3 localScale = new Vector3(1, 1, 1);

		/// <summary>A child sits at its parent's position plus its local position (no parent rotation or scale).</summary>
		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void SetParent(Transform p)
		{
			Vector3 world = position;
			parent = p;
			position = world;
		}

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(float x, float y, float z) => position = position + rotation * new Vector3(x, y, z);
	}

	public class Collider : Component
	{
	}

	public class Camera : Component
	{
		public Rect rect = new Rect(0, 0, 1, 1);
		public float orthographicSize = 5;

		/// <summary>The active camera tagged MainCamera.</summary>
		public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);

		/// <summary>An orthographic projection into the camera's part of the screen, in pixels.</summary>
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			float w = rect.width * Screen.width, h = rect.height * Screen.height;
			Vector3 d = p - transform.position;
			return new Vector3(rect.x * Screen.width + w / 2 + d.x * h / (2 * orthographicSize), rect.y * Screen.height + h / 2 + d.y * h / (2 * orthographicSize), d.z);
		}
	}

	public class MonoBehaviour : Component
	{
		// A coroutine and the frame it last ran in.
		internal class Routine
		{
			public IEnumerator body;
			public int frame;
		}

		internal bool started;
		internal List<Routine> routines = new List<Routine>();

		/// <summary>Runs the coroutine to its first yield; the frames resume it from there.</summary>
		public void StartCoroutine(IEnumerator body)
		{
			Routine r = new Routine { body = body };
			if (Step(r)) routines.Add(r);
		}

		/// <summary>
		/// Resumes each coroutine whose wait is over: a later frame (null), the WaitForSeconds' time,
		/// or the AsyncOperation done.
		/// </summary>
		internal void Resume()
		{
			foreach (Routine r in routines.ToList()) {
				if (r.frame < EngineHost.frame && Over(r.body.Current) && !Step(r)) routines.Remove(r);
			}
		}

		static bool Over(object wait) => wait is WaitForSeconds w ? Time.now >= w.until : !(wait is AsyncOperation a) || a.isDone;

		static bool Step(Routine r)
		{
			r.frame = EngineHost.frame;
			return r.body.MoveNext();
		}
	}
}
