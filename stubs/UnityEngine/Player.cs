// Not part of Unity: the player loop of the stand-in engine, which the host (example/) and the tests
// drive. Each frame is 1/30 s of real time: a pending scene load, Start, Update, the coroutines,
// then time moves on by that frame's Time.deltaTime.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Player
	{
		internal const float FrameTime = 1f / 30;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour> ();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		internal static double time;
		internal static int frame;
		internal static string pendingLevel;

		/// <summary>
		/// Makes a scene's objects by its name; Application.LoadLevel calls it.
		/// </summary>
		public static Action<string> Builder;

		/// <summary>
		/// The keys the player holds, for Input.GetKey.
		/// </summary>
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode> ();

		/// <summary>
		/// The pointer's screen position, for Input.mousePosition.
		/// </summary>
		public static Vector3 Pointer;

		/// <summary>
		/// Set once the game called Application.Quit.
		/// </summary>
		public static bool Quit;

		/// <summary>
		/// Every object, inactive ones too.
		/// </summary>
		public static IReadOnlyList<GameObject> Objects { get { return objects; } }

		/// <summary>
		/// Runs the frames of that many seconds; a pending scene load is done first.
		/// </summary>
		public static void Run (float seconds)
		{
			LoadPending ();
			for (int i = (int)Math.Round (seconds / FrameTime); i > 0 && !Quit; i--) {
				foreach (var behaviour in behaviours.ToList ())
					Start (behaviour);
				foreach (var behaviour in behaviours.ToList ())
					if (Start (behaviour))
						behaviour.Call ("Update");
				foreach (var coroutine in coroutines.ToList ())
					if (coroutines.Contains (coroutine) && frame >= coroutine.wakeFrame && time >= coroutine.wakeAt - 1e-6)
						coroutine.Step ();
				frame++;
				time += Time.deltaTime;
				LoadPending ();
			}
		}

		// Calls Start once, before the first Update; false for a behaviour that does not run now.
		static bool Start (MonoBehaviour behaviour)
		{
			if (behaviour.destroyed || !behaviour.enabled || !behaviour.gameObject.activeInHierarchy)
				return false;
			if (!behaviour.started) {
				behaviour.started = true;
				behaviour.Call ("Start");
			}
			return !behaviour.destroyed;
		}

		// Destroys every object not kept by DontDestroyOnLoad, then builds the scene.
		static void LoadPending ()
		{
			string level = pendingLevel;
			if (level == null)
				return;
			pendingLevel = null;
			foreach (var gameObject in objects.Where (o => o.transform.parent == null && !o.kept).ToList ())
				gameObject.Destroy ();
			Application.loadedLevelName = level;
			Debug.Log ("Loaded scene " + level);
			Builder?.Invoke (level);
		}

		/// <summary>
		/// For the tests: no objects, prefs or held keys, timeScale 1, time 0.
		/// </summary>
		public static void Reset ()
		{
			foreach (var gameObject in objects) {
				gameObject.destroyed = true;
				gameObject.components.ForEach (c => c.destroyed = true);
			}
			objects.Clear ();
			behaviours.Clear ();
			coroutines.Clear ();
			PlayerPrefs.ints.Clear ();
			Keys.Clear ();
			Time.timeScale = 1;
			AudioListener.pause = false;
			UnityEngine.Advertisements.Advertisement.initialized = false;
			time = 0;
			frame = 0;
			pendingLevel = null;
			Quit = false;
		}
	}
}
