// Stand-in for the Unity engine (not the engine itself): Object, GameObject, Component, Behaviour and
// MonoBehaviour, with the scripts' messages called by the frames of UnityEngine.Host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public virtual string name { get; set; }

		/// <summary>Destroys the object at the end of the frame, as the engine does.</summary>
		public static void Destroy(Object target)
		{
			if (!ReferenceEquals(target, null)) Host.doomed.Add(target);
		}

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) => !(a == b);

		/// <summary>
		/// Gives the name alone; Unity's Object.ToString adds the type in parentheses.
		/// </summary>
		public override string ToString() => name;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public Type m_Type0;
		public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		bool activeSelf = true;

		public string tag = "Untagged";
		public Transform transform { get; }
		public GameObject gameObject => this;
		public GUITexture guiTexture => GetComponent<GUITexture>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			Attach(transform);
			all.Add(this);
		}

		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			// Turning an object off sends no OnDisable here, unlike Unity.
			activeSelf = value;
			if (value) Host.Wake(this);
		}

		public static GameObject Find(string name) => all.FirstOrDefault(o => o.name == name && o.activeInHierarchy);

		/// <summary>
		/// A tag that is not defined gives an empty array in this stub, where Unity throws a
		/// UnityException.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag) => all.Where(o => o.tag == tag && o.activeInHierarchy).ToArray();

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		Component AddComponent(Type type)
		{
			foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(required.m_Type0.Name) == null) AddComponent(required.m_Type0);
			Component component = (Component)Activator.CreateInstance(type);
			Attach(component);
			Host.Wake(this);
			return component;
		}

		void Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
		}

		public T GetComponent<T>() where T : Component => GetComponents<T>().FirstOrDefault();

		public T[] GetComponents<T>() where T : Component => components.OfType<T>().Where(c => !c.destroyed).ToArray();

		public Component GetComponent(string type) => components.FirstOrDefault(c => !c.destroyed && c.GetType().Name == type);

		/// <summary>Calls the method, private or not, on each script of the object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy) return;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour>().ToList())
				script.Deliver(methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public GUIText guiText => GetComponent<GUIText>();
		public Camera camera => GetComponent<Camera>();
		public ParticleEmitter particleEmitter => GetComponent<ParticleEmitter>();
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public Component GetComponent(string type) => gameObject.GetComponent(type);
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Turning this on or off calls no OnEnable or OnDisable here, unlike Unity.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class Coroutine
	{
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator body;
		internal double wakeAt;
		internal int wakeFrame;
		internal Coroutine(MonoBehaviour owner, IEnumerator body) { this.owner = owner; this.body = body; }
	}

	public class MonoBehaviour : Behaviour
	{
		const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		internal bool awake, started;

		internal bool Ready => !destroyed && awake && enabled && gameObject.activeInHierarchy;

		public static void print(object message) => Debug.Log(message);

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine coroutine = new Coroutine(this, routine);
			Host.Step(coroutine);
			return coroutine;
		}

		public Coroutine StartCoroutine(string methodName) =>
			StartCoroutine((IEnumerator)GetType().GetMethod(methodName, Members).Invoke(this, null));

		public void StopAllCoroutines() => Host.coroutines.RemoveAll(c => c.owner == this);

		public void Invoke(string methodName, float time) => StartCoroutine(InvokeLater(methodName, time));

		IEnumerator InvokeLater(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Deliver(methodName);
		}

		/// <summary>Calls a message of the script; like the engine, it logs what the script throws and goes on.</summary>
		internal void Deliver(string methodName, object value = null)
		{
			MethodInfo method = GetType().GetMethod(methodName, Members);
			// A script without the method is skipped here in silence; Unity's SendMessage by
			// default logs an error when no script has a receiver.
			if (method == null) return;
			try
			{
				method.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException);
			}
		}
	}
}
