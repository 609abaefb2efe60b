// Stand-in for the game engine: its value types and static services, with only the members that
// the scripts in src/ call.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
	}

	/// <summary>A rotation; the default (all zero) turns nothing, as the identity does.</summary>
	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static Vector3 operator *(Quaternion q, Vector3 v)
		{
			float tx = 2 * (q.y * v.z - q.z * v.y), ty = 2 * (q.z * v.x - q.x * v.z), tz = 2 * (q.x * v.y - q.y * v.x);
			return new Vector3(v.x + q.w * tx + q.y * tz - q.z * ty, v.y + q.w * ty + q.z * tx - q.x * tz, v.z + q.w * tz + q.x * ty - q.y * tx);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public static bool operator ==(Rect a, Rect b) => a.x == b.x && a.y == b.y && a.width == b.width && a.height == b.height;
		public static bool operator !=(Rect a, Rect b) => !(a == b);
		public override bool Equals(object o) => o is Rect r && r == this;
		public override int GetHashCode() => HashCode.Combine(x, y, width, height);
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Time
	{
		internal static double now;
		public static float time => (float)now;
		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode
	{
		None,
		Escape,
	}

	public static class Input
	{
		/// <summary>True during the frame that the host pressed the key for.</summary>
		public static bool GetKeyDown(KeyCode key) => EngineHost.keys.Contains(key);
	}

	public static class Random
	{
		static System.Random source = new System.Random();

		public static void InitState(int seed) => source = new System.Random(seed);

		/// <summary>From min up to max, max excluded.</summary>
		public static int Range(int min, int max) => source.Next(min, max);
	}

	public class WaitForSeconds
	{
		internal readonly double until;

		public WaitForSeconds(float seconds) => until = Time.now + seconds;
	}

	public class AsyncOperation
	{
		internal readonly string level;
		public bool isDone { get; internal set; }
		public float progress { get; internal set; }

		internal AsyncOperation(string level) => this.level = level;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) => EngineHost.Load(name);

		/// <summary>Loads over a few frames (see EngineHost.Frame), then the level replaces the scene.</summary>
		public static AsyncOperation LoadLevelAsync(string name) => EngineHost.loading = new AsyncOperation(name);

		/// <summary>Handed to the platform: the host sees it in EngineHost.quitRequested.</summary>
		public static void Quit() => EngineHost.quitRequested = true;

		/// <summary>Handed to the platform: the host sees it in EngineHost.openedURL; nothing is opened.</summary>
		public static void OpenURL(string url) => EngineHost.openedURL = url;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menu)
		{
		}
	}
}
