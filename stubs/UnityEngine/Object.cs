// Plain stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform), with only the members the game, the iTween replacement and the
// example call. It is not Unity: UnityEngine.Player runs the frames.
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
		string ownName;

		public virtual string name { get { return ownName; } set { ownName = value; } }

		public static void Destroy (Object obj)
		{
			if (obj is GameObject gameObject)
				gameObject.Destroy ();
			else if (obj is Component component)
				component.Remove ();
		}

		public static void DontDestroyOnLoad (Object obj)
		{
			(obj as GameObject ?? ((Component)obj).gameObject).kept = true;
		}

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b)
		{
			bool aNull = (object)a == null || a.destroyed, bNull = (object)b == null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return ReferenceEquals (this, other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode ();
		}
	}

	public sealed class GameObject : Object
	{
		const BindingFlags AnyMethod = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
		public string tag = "Untagged";
		internal bool kept;
		bool ownActive = true;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform ();
			AddComponent (transform);
			Player.objects.Add (this);
		}

		public Transform transform { get; }

		public bool activeSelf { get { return ownActive; } }

		public bool activeInHierarchy {
			get { return ownActive && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public static GameObject Find (string name)
		{
			return Player.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			ownActive = value;
			if (was && !activeInHierarchy)
				Disable ();
		}

		// Stops the coroutines and calls OnDisable on this object and its active children.
		void Disable ()
		{
			foreach (var behaviour in components.OfType<MonoBehaviour> ().ToList ())
				behaviour.Disable ();
			foreach (var child in transform.children.ToList ())
				if (child.gameObject.activeSelf)
					child.gameObject.Disable ();
		}

		internal void Destroy ()
		{
			if (destroyed)
				return;
			foreach (var child in transform.children.ToList ())
				child.gameObject.Destroy ();
			if (activeInHierarchy)
				Disable ();
			destroyed = true;
			foreach (var component in components.ToList ())
				component.Remove ();
			transform.parent = null;
			Player.objects.Remove (this);
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)AddComponent (new T ());
		}

		/// <summary>
		/// Attaches a component made with new (SlideEffect's values only arrive through its
		/// constructor); the engine then calls its Awake.
		/// </summary>
		public Component AddComponent (Component component)
		{
			component.gameObject = this;
			components.Add (component);
			if (component is MonoBehaviour behaviour) {
				Player.behaviours.Add (behaviour);
				behaviour.Call ("Awake");
			}
			return component;
		}

		public void SendMessage (string methodName)
		{
			SendMessage (methodName, null);
		}

		/// <summary>
		/// Calls the method on each MonoBehaviour of an active object, whatever its access; one
		/// that returns IEnumerator is started as a coroutine.
		/// </summary>
		public void SendMessage (string methodName, object value)
		{
			if (!activeInHierarchy)
				return;
			foreach (var behaviour in components.OfType<MonoBehaviour> ().ToList ()) {
				var method = behaviour.GetType ().GetMethod (methodName, AnyMethod);
				if (method != null)
					behaviour.Invoke (method, method.GetParameters ().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		internal virtual void Remove ()
		{
			destroyed = true;
			gameObject.components.Remove (this);
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo> ();
		internal bool started;

		public static void print (object message)
		{
			Debug.Log (message);
		}

		/// <summary>
		/// Runs the routine to its first yield at once; the player resumes it after a
		/// WaitForSeconds of scaled time, or on the next frame for any other yield.
		/// </summary>
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			var coroutine = new Coroutine { owner = this, routine = routine };
			Player.coroutines.Add (coroutine);
			coroutine.Step ();
			return coroutine;
		}

		internal void Call (string methodName)
		{
			var key = (GetType (), methodName);
			if (!messages.TryGetValue (key, out var method))
				messages [key] = method = GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null);
			if (method != null)
				Invoke (method, null);
		}

		// An exception in a script is printed, as Unity's console does, and the frame goes on.
		internal void Invoke (MethodInfo method, object[] args)
		{
			try {
				if (method.Invoke (method.IsStatic ? null : this, args) is IEnumerator routine)
					StartCoroutine (routine);
			} catch (TargetInvocationException e) {
				Debug.Log (e.InnerException);
			}
		}

		internal void Disable ()
		{
			Player.coroutines.RemoveAll (c => c.owner == this);
			if (enabled)
				Call ("OnDisable");
		}

		internal override void Remove ()
		{
			if (!destroyed && gameObject.activeInHierarchy)
				Disable ();
			base.Remove ();
			Player.behaviours.Remove (this);
			Player.coroutines.RemoveAll (c => c.owner == this);
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal double wakeAt;
		internal int wakeFrame;

		internal void Step ()
		{
			bool more;
			try {
				more = routine.MoveNext ();
			} catch (Exception e) {
				Debug.Log (e);
				more = false;
			}
			if (!more) {
				Player.coroutines.Remove (this);
				return;
			}
			wakeFrame = Player.frame + 1;
			wakeAt = routine.Current is WaitForSeconds wait ? Player.time + wait.seconds : 0;
		}
	}

	/// <summary>
	/// A plain hierarchy: a child's world position and angles are its parent's plus its own, with no
	/// rotation or scale maths; angles are kept as set.
	/// </summary>
	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();

		public Vector3 localPosition { get; set; }

		public Vector3 localEulerAngles { get; set; }

		public Vector3 localScale { get; set; } = new Vector3 (1, 1, 1);

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Vector3 eulerAngles {
			get { return parent == null ? localEulerAngles : parent.eulerAngles + localEulerAngles; }
			set { localEulerAngles = parent == null ? value : value - parent.eulerAngles; }
		}

		public Quaternion localRotation {
			get { return Quaternion.Euler (localEulerAngles.x, localEulerAngles.y, localEulerAngles.z); }
			set { localEulerAngles = value.eulerAngles; }
		}

		/// <summary>
		/// Setting it keeps the local values.
		/// </summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public void Rotate (Vector3 eulers)
		{
			localEulerAngles += eulers;
		}

		public void Translate (Vector3 translation)
		{
			localPosition += translation;
		}
	}
}
