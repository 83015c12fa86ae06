/*
 * Drives the crane stage and crashes level by level, sending collisions and button messages
 * straight to scene objects and advancing game time between checks. Each test starts from Drive or
 * PlayLevel, so the saved unlocked level and the scene objects found by name are the state every
 * check reads.
 */
using UnityEngine;
using Xunit;

public class CraneTests : GameTest
{
	// Level 2 with OK pressed and the first crane in place.
	static void CraneStage (int unlocked = 8)
	{
		Drive (2, unlocked);
		Run (3.5f);
	}

	// Hits the wall, then waits out Next until the next crane is in place.
	static void KnockDown (string wall)
	{
		Hit (wall, "Crane_Ball");
		Run (3.6f);
	}

	[Fact]
	public void HoldingASwingButtonTurnsTheArmFasterEachFrame ()
	{
		CraneStage ();
		var arm = Find ("Crane_Cylinder1").transform;
		float start = arm.localEulerAngles.y;
		Press ("Broker_Crane", "rotate_Left");
		Run (0.1f);
		// Holding left for 0.1 s lowers the arm's y angle by 0.036 degrees. Turning right for the
		// same time, then running with both buttons released, brings it back to the start, so a
		// release leaves no drift.
		Assert.Equal (start - 0.036f, arm.localEulerAngles.y, 4);
		Press ("Broker_Crane", "stopRotationLeft");
		Press ("Broker_Crane", "rotate_Right");
		Run (0.1f);
		Press ("Broker_Crane", "stopRotationRight");
		Run (0.1f);
		Assert.Equal (start, arm.localEulerAngles.y, 4);
	}

	[Fact]
	public void KnockingDownBothWallsOfLevelTwoWins ()
	{
		CraneStage (unlocked: 2);
		Press ("Broker_Crane", "rotate_Left");
		Hit ("Wall1", "Crane_Ball");
		Assert.False (Find ("Wall1").transform.GetChild (0).GetComponent<Rigidbody> ().isKinematic);
		Assert.False (GameManager.Instance.is_craneRotateLeft);
		Assert.False (Shown ("Arrow2.1"));
		// One second after the hit, the first crane is gone, Next is up and the backdrop sits at y
		// 5. KnockDown's 3.6 s wait covers this plus the 3.2 s until the next crane arrives.
		Run (1);
		Assert.False (Find ("Broker_Crane").activeSelf);
		Assert.True (Find ("Next").activeSelf);
		Assert.Equal (5, Pos ("BgCrane").y, 2);
		Run (3.2f);
		Assert.False (Find ("Next").activeSelf);
		Assert.Equal (687.85, Pos ("Broker_Crane1").z, 3);
		Assert.Equal (-0.3, Pos ("BgCrane").y, 2);
		Hit ("Wall2", "Crane_Ball");
		Run (1.1f);
		Assert.False (Find ("Broker_Crane1").activeSelf);
		AssertAt ("LevelComplete", 0, 0);
		Assert.Equal (3, Level);
	}

	[Fact]
	public void LastWallOfLevelEightShowsWinAndUnlocksNothing ()
	{
		Drive (8);
		Deliver ();
		Run (3.5f);
		KnockDown ("Wall1");
		KnockDown ("Wall2");
		Assert.True (Find ("Broker_Crane2").activeSelf);
		KnockDown ("Wall3");
		AssertAt ("Win", 0, 0);
		Assert.Equal (10, Pos ("LevelComplete").y);
		Assert.Equal (8, Level);
	}

	[Fact]
	public void LastWallAfterTheGameIsOverDoesNotWin ()
	{
		CraneStage (unlocked: 2);
		KnockDown ("Wall1");
		Hit ("Wall2", "Crane_Ball");
		// The round ends before the last wall's one-second delay runs out, so the win flag stays
		// off and the saved level stays at 2.
		Hit ("Ball", "Fence");
		Run (1);
		Assert.False (GameManager.Instance.win);
		Assert.Equal (2, Level);
	}

	[Fact]
	public void HittingTheTankOnLevelSevenTopplesTheTowerAndWins ()
	{
		Drive (7, unlocked: 7);
		Deliver ();
		Hit ("Tank", "Crane_Ball");
		Assert.True (Find ("Water").GetComponent<ParticleSystem> ().isPlaying);
		Assert.False (Shown ("Arrow7.1"));
		Run (5.5f);
		Assert.Equal (95.7, Find ("Crane_Tower").transform.localEulerAngles.x, 3);
		Assert.Equal (10, Pos ("LevelComplete").y);
		Run (1.5f);
		AssertAt ("LevelComplete", 0, 0);
		Assert.Equal (8, Level);
	}
}

public class CrashTests : GameTest
{
	[Theory]
	[InlineData ("TrafficCar")]
	[InlineData ("Fence")]
	public void TouchingATrafficCarOrAFenceEndsTheRound (string other)
	{
		Drive (1);
		Hit ("Ball", "Marker");
		Assert.False (GameManager.Instance.gameover);
		Hit ("Ball", other);
		Assert.True (GameManager.Instance.gameover);
		Assert.True (Kinematic ("Ball"));
		Assert.True (AudioListener.pause);
		// The GameOver panel is in place after 0.4 s while time still runs; the time scale drops
		// to 0 only 0.2 s later.
		Run (0.4f);
		AssertAt ("GameOver", 0, 0);
		Assert.Equal (1, Time.timeScale);
		Run (0.2f);
		Assert.Equal (0, Time.timeScale);
	}
}
