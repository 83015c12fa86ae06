// Plain stand-in for the rest of the Unity engine that the game calls: time, input, the camera,
// saved prefs, scene loading, the log, audio, physics components, renderers, particles, the
// inspector's attributes and UI.Image. Only the members the game and the example call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get { return Player.FrameTime * timeScale; } }

		public static float time { get { return (float)Player.time; } }
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		public static Vector3 mousePosition { get { return Player.Pointer; } }

		public static bool GetKey (KeyCode key)
		{
			return Player.Keys.Contains (key);
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The enabled camera of an active object tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				return Player.objects.Where (o => o.tag == "MainCamera" && o.activeInHierarchy)
					.Select (o => o.GetComponent<Camera> ()).FirstOrDefault (c => c != null && c.enabled);
			}
		}

		// One world unit per screen unit.
		public Vector3 ScreenToWorldPoint (Vector3 position)
		{
			return position;
		}
	}

	/// <summary>
	/// Kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key)
		{
			return ints.TryGetValue (key, out var value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			ints [key] = value;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The scene changes before the next frame.
		/// </summary>
		public static void LoadLevel (string name)
		{
			Player.pendingLevel = name;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL " + url);
		}

		public static void Quit ()
		{
			Debug.Log ("Quit");
			Player.Quit = true;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public static class AudioListener
	{
		public static bool pause;
	}

	public static class Cursor
	{
		public static bool visible = true;
	}

	public class Rigidbody : Component
	{
		public bool isKinematic;
	}

	public class Collider : Component
	{
	}

	public class BoxCollider : Collider
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public int sortingOrder;
		public Material sharedMaterial;
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Material
	{
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2> ();

		public Vector2 GetTextureOffset (string name)
		{
			return offsets.TryGetValue (name, out var offset) ? offset : new Vector2 ();
		}

		public void SetTextureOffset (string name, Vector2 offset)
		{
			offsets [name] = offset;
		}
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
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

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute (string header)
		{
		}
	}

	public class SpaceAttribute : Attribute
	{
		public SpaceAttribute (float height)
		{
		}
	}

	public class RequireComponent : Attribute
	{
		public RequireComponent (Type type)
		{
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Color color = new Color (1, 1, 1, 1);
	}
}
