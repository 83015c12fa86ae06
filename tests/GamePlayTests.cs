/*
 * Plays levels from the picker through OK, checking per-level setup, the clock start, pause and
 * resume, time-out, leaving with ads, the back key and level-one signs. Whether the driving
 * controls are visible is read from the Gas image's alpha.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayTests : GameTest
{
	static float ControlsAlpha { get { return Find ("Gas").GetComponent<Image> ().color.a; } }

	[Theory]
	[InlineData (1, "01:19")]
	[InlineData (2, "01:14")]
	[InlineData (3, "01:19")]
	[InlineData (4, "00:49")]
	[InlineData (5, "02:39")]
	[InlineData (6, "02:14")]
	[InlineData (7, "01:29")]
	[InlineData (8, "02:09")]
	public void EachLevelIsSetUpByItsNumber (int level, string clockAfterOneFrame)
	{
		PlayLevel (level);
		AssertAt ("Level" + level, 0, 0);
		// Only levels 2 and 4 start with the crane stage active and place the stage crane instead
		// of the delivery point. Every level except 3 shows its LPlay object.
		bool crane = level == 2 || level == 4;
		Assert.Equal (crane, Find ("Broker_Crane").activeSelf);
		Assert.NotEqual (0, Find (crane ? "Broker_Crane" : "Crane").transform.localPosition.x);
		Assert.Equal (!crane, Find ("DeliveryPoint").transform.localPosition.x != 0);
		Assert.Equal (level != 3, Find ("LPlay" + level).activeSelf);
		Assert.True (Kinematic ("Crane"));
		Assert.Equal (0, ControlsAlpha);
		Press ("TimerBg", "btnOk");
		Run (1 / 30f);
		// One frame after OK, each level's clock shows its own start, from 00:49 on level 4 to
		// 02:39 on level 5.
		Assert.Equal (clockAfterOneFrame, Clock);
	}

	[Fact]
	public void OkStartsTheDrive ()
	{
		Drive (1);
		Assert.Equal (10, Pos ("Level1").y, 2);
		Assert.Equal (1, ControlsAlpha);
		Assert.False (Kinematic ("Crane"));
		// Drive adds 1.5 s after OK, so level one's 01:19 has become 01:18.
		Assert.Equal ("01:18", Clock);
	}

	[Fact]
	public void OkOnACraneLevelShowsTheWallThenTheCraneControls ()
	{
		PlayLevel (4);
		Press ("TimerBg", "btnOk");
		Run (1.1f);
		Assert.True (Find ("Wall").activeSelf);
		Run (3);
		Assert.False (Find ("Wall").activeSelf);
		Run (0.5f);
		Assert.Equal (-0.3, Pos ("BgCrane").y, 2);
		Assert.Equal (0, ControlsAlpha);
		Assert.True (Kinematic ("Crane"));
	}

	[Fact]
	public void TimeRunsOut ()
	{
		Drive (4);
		// With 00:49 on the clock after OK, Drive's 1.5 s plus this 47 s leave the TimeOver panel
		// still parked at y 10. The extra 1.5 s runs the clock to zero and brings the panel in.
		Run (47);
		Assert.Equal (10, Pos ("TimeOver").y);
		Run (1.5f);
		Assert.Equal ("00:00", Clock);
		Assert.True (GameManager.Instance.gameover);
		AssertAt ("TimeOver", 0, 0);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void PauseStopsTimeAndResumeUndoesIt ()
	{
		Drive (1);
		Press ("TimerBg", "btnPause");
		Run (1);
		AssertAt ("PauseMenu", 0, 0);
		Assert.Equal (0, Time.timeScale);
		Assert.True (AudioListener.pause);
		Assert.Equal (0, ControlsAlpha);
		Press ("TimerBg", "btnResume");
		Run (1);
		AssertAt ("PauseMenu", -10, 0);
		Assert.Equal (1, Time.timeScale);
		Assert.False (AudioListener.pause);
		Assert.Equal (1, ControlsAlpha);
	}

	[Fact]
	public void NextReplayAndMenuLeaveTheLevel ()
	{
		PlayLevel (1);
		ClearOut ();
		Press ("TimerBg", "btnNextLevel");
		Run (1 / 30f);
		Assert.Contains ("Chartboost interstitial shown at Default", Out);
		Assert.Equal (2, PlayerPrefs.GetInt ("levelConditions"));
		Assert.True (Find ("Broker_Crane").activeSelf);
		Press ("TimerBg", "btnPause");
		Run (1);
		Press ("TimerBg", "btnReplay");
		// Replay shows its Unity Ads ad and restores time and audio within the same call, before
		// any frame runs.
		Assert.Contains ("Unity Ads ad shown", Out);
		Assert.Equal (1, Time.timeScale);
		Assert.False (AudioListener.pause);
		Run (1 / 30f);
		Assert.Equal (2, PlayerPrefs.GetInt ("levelConditions"));
		ClearOut ();
		Press ("TimerBg", "btnMenu");
		Run (0);
		Assert.Contains ("AdMob interstitial interstitial-id shown", Out);
		Assert.Equal ("0_MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ReplayShowsAnAdMobAdWhenNoUnityAdIsReady ()
	{
		PlayerPrefs.SetInt ("levelConditions", 1);
		Load ("2_GamePlay");
		Press ("TimerBg", "btnReplay");
		// Loading gameplay directly skips the menu load that prints the Unity Ads setup, and
		// replay then shows an AdMob interstitial instead.
		Assert.Matches ("AdMob interstitial .*shown", Out);
		Assert.DoesNotContain ("Unity Ads", Out);
	}

	[Fact]
	public void BackKeyRestoresTimeAndGoesToTheLevelPicker ()
	{
		Drive (1);
		Press ("TimerBg", "btnPause");
		Run (1);
		Back ();
		Assert.Equal ("1_Levels", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		Assert.False (AudioListener.pause);
	}

	[Fact]
	public void LevelOneSignsGrowAndShrinkOncePerRun ()
	{
		Drive (1);
		Run (2.7f);
		Assert.Equal (1, Find ("tag5").transform.localScale.y);
		Run (6);
		Assert.Equal (0, Find ("tag5").transform.localScale.y);
		Press ("TimerBg", "btnReplay");
		Run (1.5f);
		Press ("TimerBg", "btnOk");
		Run (4.5f);
		// The sign grows on the first run and shrinks to 0; after replay and OK it stays at 0.
		Assert.Equal (0, Find ("tag5").transform.localScale.y);
	}
}
