/*
 * Builds, in code, the objects of the three scenes by name. Program installs Build as
 * Player.Builder, so each scene load first destroys the unkept root objects and then calls it.
 * Every scene gets a Main Camera and then one of three builders; any other name yields the camera
 * alone. Make places objects relative to a parent and may leave them inactive, and the builders
 * wire objects together through public fields before the first frame runs Start. Find is the
 * lookup behind every host command that names an object.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The stand-in player's scene builder: makes in code the plain objects that each scene's scripts
/// look up by name or hold in public fields, with the inspector's values. No art, no scene files.
/// </summary>
public static class Scenes
{
	public static void Build (string scene)
	{
		// Camera.main only finds a camera on an active object with this tag, and the old scene's
		// camera has already been destroyed by the time Build runs.
		var camera = Make ("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		if (scene == "0_MainMenu")
			MainMenu ();
		else if (scene == "1_Levels")
			Levels ();
		else if (scene == "2_GamePlay")
			GamePlay ();
	}

	/// <summary>
	/// The active object of that name, or else any object of it.
	/// </summary>
	public static GameObject Find (string name)
	{
		// GameObject.Find skips inactive objects, and the fallback scans Player.Objects in
		// creation order. This keeps hidden objects such as Loading reachable, and among repeated
		// names such as Brick the first one made wins.
		return GameObject.Find (name) ?? Player.Objects.FirstOrDefault (o => o.name == name);
	}

	static GameObject Make (string name, float x = 0, float y = 0, GameObject parent = null, bool active = true)
	{
		var gameObject = new GameObject (name);
		// The parent is set before the position, so x and y are local: l1 at (0, 0) under L1 at
		// (-1.5, 5) has world position (-1.5, 5).
		gameObject.transform.parent = parent?.transform;
		gameObject.transform.localPosition = new Vector3 (x, y, 0);
		// An inactive object still gets Awake as each component is added, since AddComponent calls
		// it at once, but it gets no Start or Update until it is active in the hierarchy.
		gameObject.SetActive (active);
		return gameObject;
	}

	static GameObject WithRenderer (GameObject gameObject, bool enabled = true)
	{
		gameObject.AddComponent<MeshRenderer> ().enabled = enabled;
		return gameObject;
	}

	static void MainMenu ()
	{
		Make ("MainMenu").AddComponent<MainMenuEfftecs> ();
		var ads = Make ("AdsManager").AddComponent<TsAdsManager> ();
		ads.PSBannerID = "banner-id";
		ads.PSInterstitialID = "interstitial-id";
		ads.PSUnityID = "unity-id";
		ads.GooglePackage = "com.example.game";
		ads.BannerPosition = AMPosition.Bottom;
		ads.GameAccount = AccountName.BrataLio;
		Make ("BgSound").AddComponent<BgSoundController> ();
		Make ("Play", 3, -0.392f).AddComponent<ScaleBtnEffect> ();
		Make ("MoreFun", 3, -0.922f);
		Make ("RateUs", 3, -1.464f).AddComponent<ButtonEffect> ();
		Make ("Dialog", 0, 6);
		var background = WithRenderer (Make ("Background"));
		background.GetComponent<Renderer> ().sharedMaterial = new Material ();
		background.AddComponent<bgScrollling> ().speed = 0.25f;
		WithRenderer (Make ("collision")).AddComponent<ParticleSystem> ();
		WithRenderer (Make ("partical1")).AddComponent<ParticleSystem> ();
		Make ("Clouds", 0, 2).AddComponent<ScrollScript> ();
		Make ("Wheel", -2, 1).AddComponent<Rotation> ();
		Make ("Logo", 0, 1.5f).AddComponent (new SlideEffect (90, 1, 180, "y"));
	}

	static void Levels ()
	{
		var loading = Make ("Loading", active: false);
		Make ("Levels").AddComponent<LevelsScript> ().loadingMenu = loading;
		for (int i = 1; i <= 8; i++)
			Make ("l" + i, 0, 0, Make ("L" + i, (i - 1) % 4 - 1.5f, 5));
		Make ("Back", -2.5f, 1.5f).AddComponent<LeftArrowEffect> ();
		var hand = Make ("Hand", 0, 1.5f);
		hand.AddComponent<DownArrowEffect> ();
		hand.AddComponent<tk2dSprite> ();
		hand.AddComponent<BlinkEffect> ();
	}

	static void GamePlay ()
	{
		var play = Make ("TimerBg", 0, 4).AddComponent<GamePlayScript> ();
		var timer = Make ("Timer", 0, 0, play.gameObject);
		timer.AddComponent<tk2dTextMesh> ();
		timer.AddComponent<TimeHandler> ();
		Make ("Pause", 2, 4);
		var craneButton = Make ("CraneButton", 0, 0, Make ("BgCrane", 0, 5));
		craneButton.AddComponent<BoxCollider> ();
		craneButton.AddComponent<Drag> ();
		foreach (var control in new[] { "Gas", "Brake", "Steering Wheel" })
			Make (control).AddComponent<Image> ();
		foreach (var panel in new[] { "Level1", "Level2", "Level3", "Level4", "Level5", "Level6", "Level7", "Level8", "LevelComplete", "Win", "GameOver", "TimeOver" })
			Make (panel, 0, 10);
		Make ("PauseMenu", -10, 0);
		play.wall = Make ("Wall", active: false);
		// This one hidden Next object is shared by every BrickBrokenScript made below.
		var next = Make ("Next", active: false);

		var truck = play.Truck = Make ("Crane");
		truck.AddComponent<Rigidbody> ();
		var delivery = truck.AddComponent<DeliveryPointScript> ();
		delivery.wall = play.wall;
		// Cam1 to Cam4 carry no MainCamera tag, so Camera.main does not return them.
		delivery.Cam = Enumerable.Range (1, 4).Select (i => Make ("Cam" + i, active: false)).ToArray ();
		foreach (var cam in delivery.Cam)
			cam.AddComponent<Camera> ();
		var ball = Make ("Ball", 0, 0, truck);
		ball.AddComponent<Rigidbody> ();
		ball.AddComponent<CollisionScript> ();
		Make ("DeliveryPoint").AddComponent<BoxCollider> ();
		Make ("Marker", 0, 1).AddComponent<LoopRotate> ();
		Make ("TrafficCar", 5).tag = "TrafficCar";
		Make ("Fence", -5).tag = "gameover";

		play.crane = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			// Index 0 gives Broker_Crane, then Broker_Crane1 and Broker_Crane2; each starts
			// inactive, and their Crane_Ball children all share one name.
			var crane = play.crane [i] = Make ("Broker_Crane" + (i == 0 ? "" : i.ToString ()), active: false);
			crane.AddComponent<CraneController> ();
			Make ("Crane_Ball", 0, -1, Make ("Crane_Cylinder1", 0, 2, crane));
		}

		play.LPlay = new GameObject[8];
		for (int level = 1; level <= 8; level++) {
			var group = play.LPlay [level - 1] = Make ("LPlay" + level, active: false);
			if (level == 1) {
				group.AddComponent<tagScript> ();
				for (int i = 1; i <= 5; i++)
					Make ("tag" + i, i, 0, group).transform.localScale = new Vector3 (0, 0, 0);
			} else if (level == 7) {
				Make ("Tank", 0, 0, group).AddComponent<BrickBrokenScript> ().Next = next;
				Make ("Crane_Tower", 2, 0, group);
				Make ("Water", 0, 1, group).AddComponent<ParticleSystem> ();
				WithRenderer (Make ("Arrow7.1", 0, 2, group)).AddComponent<ArrowEffect> ();
			} else {
				// Levels 5 and 8 get three walls, and levels 2, 3, 4 and 6 get two. Wall w sits at
				// local x = 3w, with three kinematic bricks at local y 0, 1 and 2.
				for (int w = 1; w <= (level == 5 || level == 8 ? 3 : 2); w++) {
					var wall = Make ("Wall" + w, w * 3, 0, group);
					wall.AddComponent<BrickBrokenScript> ().Next = next;
					for (int brick = 0; brick < 3; brick++)
						Make ("Brick", 0, brick, wall).AddComponent<Rigidbody> ().isKinematic = true;
					// The delivery stage of levels 3, 5, 6 and 8 turns their arrows on.
					WithRenderer (Make ("Arrow" + level + "." + w, w * 3, 4, group), level == 2 || level == 4).AddComponent<ArrowEffect> ();
				}
			}
		}
	}
}
