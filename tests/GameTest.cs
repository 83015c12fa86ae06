using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts a fresh run of the game: the stand-in player reset, the game's own run-long
/// statics cleared, the example's scenes as the builder, and what the game prints captured.
/// </summary>
public abstract class GameTest
{
	readonly StringWriter output = new StringWriter ();

	protected GameTest ()
	{
		Player.Reset ();
		typeof (GameManager).GetField ("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue (null, null);
		TsAdsManager.FirstTimeFlag = false;
		Player.Builder = Scenes.Build;
		Console.SetOut (output);
	}

	protected string Out { get { return output.ToString (); } }

	protected void ClearOut ()
	{
		output.GetStringBuilder ().Clear ();
	}

	protected static GameObject Find (string name)
	{
		return Scenes.Find (name);
	}

	protected static void Run (float seconds)
	{
		Player.Run (seconds);
	}

	// Loads the scene and runs its first frame.
	protected static void Load (string scene)
	{
		Application.LoadLevel (scene);
		Run (1 / 30f);
	}

	protected static void Press (string name, string message, object value = null)
	{
		Find (name).SendMessage (message, value);
	}

	protected static void Back ()
	{
		Player.Keys.Add (KeyCode.Escape);
		Run (1 / 30f);
		Player.Keys.Remove (KeyCode.Escape);
	}

	// From the menu, through the level picker, into the level, with levels up to unlocked open.
	protected static void PlayLevel (int level, int unlocked = 8)
	{
		PlayerPrefs.SetInt ("Level", unlocked);
		Load ("0_MainMenu");
		Press ("MainMenu", "btnPlay");
		Run (1 / 30f);
		Press ("Levels", "btnLevel", level);
		Run (1.5f);
	}

	// PlayLevel, then OK and the intro panel gone.
	protected static void Drive (int level, int unlocked = 8)
	{
		PlayLevel (level, unlocked);
		Press ("TimerBg", "btnOk");
		Run (1.5f);
	}

	protected static void Deliver ()
	{
		Find ("Crane").SendMessage ("OnTriggerEnter", Find ("DeliveryPoint").GetComponent<Collider> ());
	}

	protected static void Hit (string name, string other)
	{
		Find (name).SendMessage ("OnCollisionEnter", new Collision { gameObject = Find (other) });
	}

	protected static Vector3 Pos (string name)
	{
		return Find (name).transform.position;
	}

	protected static void AssertAt (string name, float x, float y)
	{
		Assert.Equal (x, Pos (name).x, 2);
		Assert.Equal (y, Pos (name).y, 2);
	}

	protected static bool Kinematic (string name)
	{
		return Find (name).GetComponent<Rigidbody> ().isKinematic;
	}

	protected static bool Shown (string name)
	{
		return Find (name).GetComponent<Renderer> ().enabled;
	}

	protected static string Clock { get { return Find ("Timer").GetComponent<tk2dTextMesh> ().text; } }

	protected static int Level { get { return PlayerPrefs.GetInt ("Level"); } }

	// The values, frame by frame, over that many seconds.
	protected static List<float> Sample (Func<float> value, float seconds)
	{
		var values = new List<float> ();
		for (float t = 0; t < seconds; t += 1 / 30f) {
			Run (1 / 30f);
			values.Add (value ());
		}
		return values;
	}
}
