// Stand-in for the Unity engine, which is a host program and is not rebuilt here. It holds only the
// members that the game's scripts call, and what the example host needs to build levels and run
// frames: objects and components, the transform tree, Destroy, SendMessage, coroutines and the frame
// loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		public override string ToString ()
		{
			return name;
		}

		/// <summary>
		/// Destroys at once. A component leaves its GameObject; a GameObject leaves the scene with its
		/// children. Destroyed scripts get no more messages, Updates or coroutine steps.
		/// </summary>
		public static void Destroy (Object obj)
		{
			if (obj == null || obj.destroyed)
				return;
			obj.destroyed = true;
			Component component = obj as Component;
			if (component != null) {
				component.gameObject.components.Remove (component);
				return;
			}
			GameObject go = (GameObject)obj;
			foreach (Transform child in go.transform.children.ToArray ())
				Destroy (child.gameObject);
			foreach (Component c in go.components)
				c.destroyed = true;
			if (go.transform.parent != null)
				go.transform.parent.children.Remove (go.transform);
			GameObject.live.Remove (go);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.keptOnLoad = true;
		}

		public static T[] FindObjectsOfType<T> (bool includeInactive) where T : Object
		{
			List<T> found = new List<T> ();
			foreach (GameObject go in GameObject.live.Where (g => includeInactive || g.activeInHierarchy)) {
				if (go is T)
					found.Add (go as T);
				found.AddRange (go.components.OfType<T> ());
			}
			return found.ToArray ();
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> live = new List<GameObject> ();
		internal readonly List<Component> components = new List<Component> ();
		internal bool keptOnLoad;
		bool active = true;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			live.Add (this);
		}

		public bool activeSelf {
			get { return active; }
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			active = value;
		}

		/// <summary>
		/// The first active object of exactly this name, or null.
		/// </summary>
		public static GameObject Find (string name)
		{
			return live.FirstOrDefault (go => go.name == name && go.activeInHierarchy);
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : class
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		/// <summary>
		/// Calls the method, public or private, on each of the object's live scripts. A method that
		/// returns IEnumerator is started as a coroutine.
		/// </summary>
		public void SendMessage (string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToArray ()) {
				MethodInfo method = PlayerLoop.Method (script.GetType (), methodName);
				if (script.destroyed || method == null)
					continue;
				received = true;
				object[] args = method.GetParameters ().Length == 0 ? null : new object[] { value };
				IEnumerator routine = PlayerLoop.Call (script, method, args) as IEnumerator;
				if (routine != null)
					script.StartCoroutine (routine);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>
		/// Runs the routine at once up to its first yield; the frame loop goes on with it when its
		/// WaitForSeconds has run out.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			PlayerLoop.Step (new PlayerLoop.Routine { owner = this, body = routine });
		}

		public void StartCoroutine (string methodName)
		{
			StartCoroutine ((IEnumerator)PlayerLoop.Call (this, PlayerLoop.Method (GetType (), methodName), null));
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public RequireComponent (Type type)
		{
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 eulerAngles;

		/// <summary>
		/// The world position: the parent's position plus localPosition.
		/// </summary>
		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		/// <summary>
		/// Setting the parent keeps the world position.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = world;
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 (float x, float y) : this (x, y, 0)
		{
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString ()
		{
			return FormattableString.Invariant ($"({x:0.##}, {y:0.##}, {z:0.##})");
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public const float deltaTime = 0.02f;
		internal static int frameCount;

		public static float time {
			get { return frameCount * deltaTime; }
		}
	}

	/// <summary>
	/// The host's frame loop. Each Frame advances the clock by one fixed step: every enabled script
	/// on an active object gets Start once before its first Update, then Update; after that the
	/// coroutines whose wait has ended go on.
	/// </summary>
	public static class PlayerLoop
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public IEnumerator body;
			public float resumeAt;
		}

		static readonly List<Routine> waiting = new List<Routine> ();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		public static void Frame ()
		{
			Time.frameCount++;
			Behaviour[] scripts = GameObject.live.Where (go => go.activeInHierarchy).SelectMany (go => go.components).OfType<Behaviour> ().ToArray ();
			foreach (Behaviour script in scripts.Where (s => s.enabled && !s.started && !s.destroyed)) {
				script.started = true;
				Call (script, Method (script.GetType (), "Start"), null);
			}
			foreach (Behaviour script in scripts.Where (s => s.enabled && !s.destroyed && s.gameObject.activeInHierarchy))
				Call (script, Method (script.GetType (), "Update"), null);
			foreach (Routine routine in waiting.ToArray ()) {
				if (Time.time >= routine.resumeAt - 0.001f) {
					waiting.Remove (routine);
					Step (routine);
				}
			}
		}

		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round (seconds / Time.deltaTime); i > 0; i--)
				Frame ();
		}

		internal static void Step (Routine routine)
		{
			if (routine.owner.destroyed || !routine.owner.gameObject.activeInHierarchy)
				return;
			bool more;
			try {
				more = routine.body.MoveNext ();
			} catch (Exception e) {
				Debug.Log ("Exception: " + e);
				return;
			}
			if (!more)
				return;
			WaitForSeconds wait = routine.body.Current as WaitForSeconds;
			routine.resumeAt = Time.time + (wait == null ? Time.deltaTime : wait.seconds);
			waiting.Add (routine);
		}

		internal static MethodInfo Method (Type type, string name)
		{
			MethodInfo method;
			(Type, string) key = (type, name);
			if (!methods.TryGetValue (key, out method)) {
				method = type.GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault (m => m.Name == name);
				methods [key] = method;
			}
			return method;
		}

		/// <summary>
		/// Calls a script's method; as in the engine, an exception is logged and the game goes on.
		/// </summary>
		internal static object Call (object target, MethodInfo method, object[] args)
		{
			if (method == null)
				return null;
			try {
				return method.Invoke (target, args);
			} catch (TargetInvocationException e) {
				Debug.Log ("Exception: " + e.InnerException);
				return null;
			}
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class Input
	{
		/// <summary>
		/// Set by the host.
		/// </summary>
		public static Vector3 mousePosition;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public static class Application
	{
		/// <summary>
		/// Destroys every object not kept with DontDestroyOnLoad and builds the level that the host
		/// registered under this index.
		/// </summary>
		public static void LoadLevel (int index)
		{
			SceneManagement.SceneManager.LoadScene (index);
		}

		/// <summary>
		/// Prints the address; nothing is fetched.
		/// </summary>
		public static void OpenURL (string url)
		{
			Console.WriteLine ("OpenURL " + url);
		}
	}
}
