// Not part of the engine's API: the host's part of the engine stand-in, which the example and the tests
// use to build scenes, play frames and hand in clicks, touches and input axes.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static string pendingLevel;
		static bool building, clicked;
		static int frame;
		static Vector3 clickAt;
		static Touch[] touches;

		/// <summary>Registers what Application.LoadLevel(name) builds: an action that creates the scene's objects.</summary>
		public static void Scene(string name, Action build) => scenes[name] = build;

		/// <summary>Builds the scene at once: every object goes, the scene is built, then its scripts wake.</summary>
		public static void Load(string name)
		{
			if (!scenes.TryGetValue(name, out Action build))
			{
				Debug.Log($"Level '{name}' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			DestroyAll();
			Application.loadedLevelName = name;
			Time.sinceLevelLoad = 0;
			building = true;
			try { build(); }
			finally { building = false; }
			foreach (GameObject o in GameObject.all.ToList()) Wake(o);
		}

		/// <summary>One frame: time moves on, then Start where due, FixedUpdate, Update, due coroutines, destroys and a pending level load.</summary>
		public static void Frame(float seconds)
		{
			Input.mouseUp = clicked;
			if (clicked) Input.mousePosition = clickAt;
			Input.touches = touches ?? new Touch[0];
			clicked = false;
			touches = null;
			Time.deltaTime = seconds * Time.timeScale;
			Time.now += Time.deltaTime;
			Time.sinceLevelLoad += Time.deltaTime;
			frame++;

			List<MonoBehaviour> scripts = GameObject.all.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour script in scripts.Where(s => s.Ready && !s.started).ToList())
			{
				script.started = true;
				script.Deliver("Start");
			}
			foreach (MonoBehaviour script in scripts) if (script.Ready && script.started) script.Deliver("FixedUpdate");
			foreach (MonoBehaviour script in scripts) if (script.Ready && script.started) script.Deliver("Update");
			foreach (Coroutine due in coroutines.Where(c => frame >= c.wakeFrame && Time.now >= c.wakeAt - 1e-6).ToList())
			{
				coroutines.Remove(due);
				if (!due.owner.destroyed) Step(due);
			}

			Input.mouseUp = false;
			Input.touches = new Touch[0];
			foreach (Object o in doomed.ToList()) Remove(o);
			doomed.Clear();
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				Load(level);
			}
		}

		/// <summary>Frames of 0.02 s until that much time has passed.</summary>
		public static void Run(float seconds)
		{
			for (int i = (int)Math.Ceiling(seconds / 0.02 - 1e-6); i > 0; i--) Frame(0.02f);
		}

		/// <summary>During the next frame the mouse is at the point and button 0 is released there.</summary>
		public static void Click(Vector2 point)
		{
			clicked = true;
			clickAt = point;
		}

		/// <summary>What Input.touchCount and GetTouch give during the next frame.</summary>
		public static void Touch(params Touch[] next) => touches = next;

		public static void Axis(string name, float value) => Input.axes[name] = value;

		public static void Button(string name, bool down)
		{
			if (down) Input.buttons.Add(name);
			else Input.buttons.Remove(name);
		}

		public static void ScreenSize(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		/// <summary>Destroys every object and clears the preferences, time, input, screen and registered scenes.</summary>
		public static void Reset()
		{
			DestroyAll();
			scenes.Clear();
			PlayerPrefs.ints.Clear();
			PlayerPrefs.strings.Clear();
			Time.now = Time.sinceLevelLoad = 0;
			Time.deltaTime = 0;
			Time.timeScale = 1;
			clicked = false;
			touches = null;
			Input.mouseUp = false;
			Input.mousePosition = Vector3.zero;
			Input.touches = new Touch[0];
			Input.axes.Clear();
			Input.buttons.Clear();
			Input.multiTouchEnabled = false;
			ScreenSize(1280, 800);
			AudioListener.volume = 1;
			Application.loadedLevelName = "";
			pendingLevel = null;
			frame = 0;
		}

		internal static void Wake(GameObject target)
		{
			if (building || !target.activeInHierarchy) return;
			foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().Where(s => !s.awake).ToList())
			{
				script.awake = true;
				script.Deliver("Awake");
			}
			foreach (Transform child in target.transform.children.ToList()) Wake(child.gameObject);
		}

		/// <summary>Runs a coroutine to its next yield, and keeps it until that yield is due.</summary>
		internal static void Step(Coroutine coroutine)
		{
			try
			{
				if (!coroutine.body.MoveNext()) return;
			}
			catch (Exception e)
			{
				Debug.Log(e);
				return;
			}
			coroutine.wakeFrame = frame + 1;
			coroutine.wakeAt = coroutine.body.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
			coroutines.Add(coroutine);
		}

		static void DestroyAll()
		{
			foreach (GameObject o in GameObject.all.ToList()) Remove(o);
			coroutines.Clear();
			doomed.Clear();
		}

		static void Remove(Object target)
		{
			if (target is Component component)
			{
				component.destroyed = true;
				component.gameObject.components.Remove(component);
			}
			if (!(target is GameObject o)) return;
			foreach (Transform child in o.transform.children.ToList()) Remove(child.gameObject);
			foreach (Component c in o.components) c.destroyed = true;
			o.transform.parent?.children.Remove(o.transform);
			o.destroyed = true;
			GameObject.all.Remove(o);
		}
	}
}
