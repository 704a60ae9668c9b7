// Stand-in for the Unity engine (not the engine itself): time, screen, input, saved preferences, the
// level being played, logging, sound, colliders and particles. UnityEngine.Host drives them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		internal static double now, sinceLevelLoad;
		public static float time => (float)now;
		public static float timeSinceLevelLoad => (float)sinceLevelLoad;
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class Screen
	{
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 800;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		internal static bool mouseUp;
		internal static Touch[] touches = new Touch[0];
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<string> buttons = new HashSet<string>();

		public static bool multiTouchEnabled { get; set; }
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only the left button (0) is ever reported up here; Unity reports buttons 1 and 2 as
		/// well.
		/// </summary>
		public static bool GetMouseButtonUp(int button) => button == 0 && mouseUp;
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		/// <summary>
		/// An axis that is not set gives 0 here; Unity throws an ArgumentException for an axis
		/// missing from its input settings.
		/// </summary>
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;
		public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
	}

	/// <summary>Kept in memory only; a missing key gives 0 or "".</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		internal static readonly Dictionary<string, string> strings = new Dictionary<string, string>();
		public static int GetInt(string key) => ints.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => ints[key] = value;
		public static string GetString(string key) => strings.TryGetValue(key, out string value) ? value : "";
		public static void SetString(string key, string value) => strings[key] = value;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>The scene of that name replaces the current one at the end of the frame.</summary>
		public static void LoadLevel(string name) => Host.pendingLevel = name;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void LogWarning(object message) => Console.WriteLine(message);
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Only logs a line; Unity plays the clip from a temporary object at that point.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) =>
			Debug.Log($"Sound {(clip == null ? "(none)" : clip.name)} at volume {AudioListener.volume}");
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1;
	}

	public class Collider : Component { }

	/// <summary>What a script is handed on a contact: the other object.</summary>
	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; }
		public Transform transform => gameObject.transform;
	}

	public class ParticleEmitter : Component
	{
		public bool emit { get; set; } = true;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
