/*
 * Opens the level picker with a saved level and checks which buttons open, how they drop in, what
 * picking an open or a locked level does, and the back key.
 */
using UnityEngine;
using Xunit;

public class LevelsTests : GameTest
{
	[Fact]
	public void SavedLevelOpensItsButtonsWhichDropIn ()
	{
		PlayerPrefs.SetInt ("Level", 3);
		Load ("1_Levels");
		Assert.False (Find ("l3").activeSelf);
		Assert.True (Find ("l4").activeSelf);
		Run (0.5f);
		// Half a second in, L1 has left y 5 while L2 still waits there, so the buttons start one
		// after another.
		Assert.NotEqual (5, Pos ("L1").y);
		Assert.Equal (5, Pos ("L2").y);
		Run (1.5f);
		Assert.Equal (0.5, Pos ("L4").y, 3);
		Assert.Equal (-1.046, Pos ("L8").y, 3);
	}

	[Fact]
	public void FirstLaunchOpensLevelOne ()
	{
		Load ("1_Levels");
		// With nothing saved, the picker writes level 1, which hides l1 and leaves l2 shown.
		Assert.Equal (1, Level);
		Assert.False (Find ("l1").activeSelf);
		Assert.True (Find ("l2").activeSelf);
	}

	[Fact]
	public void PickingAnOpenLevelStartsIt ()
	{
		PlayerPrefs.SetInt ("Level", 2);
		Load ("0_MainMenu");
		Press ("MainMenu", "btnPlay");
		Run (1 / 30f);
		ClearOut ();
		Press ("Levels", "btnLevel", 2);
		Assert.Equal (2, PlayerPrefs.GetInt ("levelConditions"));
		Assert.True (Find ("Loading").activeSelf);
		Assert.Contains ("AdMob interstitial interstitial-id shown", Out);
		Run (0);
		Assert.Equal ("2_GamePlay", Application.loadedLevelName);
	}

	[Fact]
	public void LockedLevelIsIgnored ()
	{
		Load ("1_Levels");
		Press ("Levels", "btnLevel", 2);
		Run (0);
		Assert.Equal (0, PlayerPrefs.GetInt ("levelConditions"));
		Assert.False (Find ("Loading").activeSelf);
		Assert.Equal ("1_Levels", Application.loadedLevelName);
	}

	[Fact]
	public void BackKeyReturnsToTheMenu ()
	{
		Load ("1_Levels");
		Back ();
		Assert.Equal ("0_MainMenu", Application.loadedLevelName);
	}
}
