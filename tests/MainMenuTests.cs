/*
 * Loads the main menu and checks the staggered button slide-in, the store links, the quit dialog
 * and how it blocks the other buttons, the once-per-run ad setup, and the background sound that
 * lives across scenes. Ad and link calls are observed as lines printed to the captured console.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : GameTest
{
	[Fact]
	public void MenuButtonsSlideInOneAfterAnother ()
	{
		Load ("0_MainMenu");
		Run (1.5f);
		AssertAt ("Play", -0.47f, -0.392f);
		// At 1.5 s Play is in place while RateUs still waits off to the right at x 3.
		Assert.Equal (3, Pos ("RateUs").x);
		Run (1.5f);
		AssertAt ("MoreFun", -0.47f, -0.922f);
		AssertAt ("RateUs", -0.47f, -1.464f);
	}

	[Fact]
	public void PlayOpensTheLevelPicker ()
	{
		Load ("0_MainMenu");
		Press ("MainMenu", "btnPlay");
		Run (0);
		Assert.Equal ("1_Levels", Application.loadedLevelName);
	}

	[Fact]
	public void MoreFunOpensTheDeveloperPage ()
	{
		Load ("0_MainMenu");
		Press ("MainMenu", "btnFun");
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=Publisher%20Epsilon&hl=en", Out);
	}

	[Fact]
	public void RateUsOpensTheGamePage ()
	{
		Load ("0_MainMenu");
		Press ("MainMenu", "btnRateUs");
		Assert.Contains ("OpenURL market://details?id=com.example.game", Out);
	}

	[Fact]
	public void BackKeyShowsTheQuitDialogAndYesQuits ()
	{
		Load ("0_MainMenu");
		Back ();
		Run (1);
		AssertAt ("Dialog", 0, 0);
		Press ("MainMenu", "btnYes");
		Assert.True (Player.Quit);
	}

	[Fact]
	public void MenuButtonsWaitWhileTheQuitDialogIsUp ()
	{
		Load ("0_MainMenu");
		Back ();
		Press ("MainMenu", "btnFun");
		Press ("MainMenu", "btnRateUs");
		Press ("MainMenu", "btnPlay");
		// While the dialog is up, the store buttons print nothing and Play loads nothing. After No
		// and 1.1 s the dialog sits at y 6 and Play works again.
		Run (0);
		Assert.DoesNotContain ("OpenURL", Out);
		Assert.Equal ("0_MainMenu", Application.loadedLevelName);
		Press ("MainMenu", "btnNo");
		Run (1.1f);
		AssertAt ("Dialog", 0, 6);
		Press ("MainMenu", "btnPlay");
		Run (0);
		Assert.Equal ("1_Levels", Application.loadedLevelName);
	}

	[Fact]
	public void AdsAreSetUpOncePerRun ()
	{
		Load ("0_MainMenu");
		Assert.Contains ("AdMob banner banner-id made at the Bottom", Out);
		Assert.Contains ("AdMob banner banner-id shown", Out);
		Assert.Contains ("AdMob interstitial interstitial-id load requested", Out);
		Assert.Contains ("Unity Ads initialized with unity-id", Out);
		Assert.Contains ("Chartboost interstitial cached at Default", Out);
		ClearOut ();
		// Ad setup runs only on the first menu load. The base class clears the static flag before
		// each test, so this second load prints none of it.
		Load ("1_Levels");
		Load ("0_MainMenu");
		Assert.DoesNotContain ("AdMob", Out);
		Assert.DoesNotContain ("Unity Ads", Out);
		Assert.DoesNotContain ("Chartboost", Out);
	}

	[Fact]
	public void BannerGoesOnTopWhenAskedTo ()
	{
		Application.LoadLevel ("0_MainMenu");
		// Run(0) starts the scene without a frame of time, so the banner position set next is read
		// before the banner is made.
		Run (0);
		Find ("AdsManager").GetComponent<TsAdsManager> ().BannerPosition = AMPosition.Top;
		Run (1 / 30f);
		Assert.Contains ("AdMob banner banner-id made at the Top", Out);
	}

	[Fact]
	public void AdCallsReachTheirNetworks ()
	{
		Load ("0_MainMenu");
		var ads = Find ("AdsManager").GetComponent<TsAdsManager> ();
		ClearOut ();
		TsAdsManager.ShowAdmobInterstitial ();
		TsAdsManager.ShowUnityAd ();
		TsAdsManager.ShowChartboost ();
		ads.HideAdmob ();
		ads.VisibleAdmob ();
		TsAdsManager.LoadMoreFun ();
		Assert.Equal (new[] {
			"AdMob interstitial interstitial-id shown", "Unity Ads ad shown", "Chartboost interstitial shown at Default",
			"AdMob banner banner-id hidden", "AdMob banner banner-id shown", "OpenURL market://search?q=pub:Publisher Epsilon"
		}, Out.TrimEnd ().Split ('\n'));
	}

	[Fact]
	public void StoreLinksStayShutWhileTheExitDialogIsFlagged ()
	{
		Load ("0_MainMenu");
		GameManager.Instance.b_ExitDialogEnable = true;
		TsAdsManager.RateUs ();
		TsAdsManager.LoadMoreFun ();
		Assert.DoesNotContain ("OpenURL", Out);
	}

	[Fact]
	public void BackgroundSoundOutlivesScenesAndStaysSingle ()
	{
		Load ("0_MainMenu");
		var sound = Find ("BgSound");
		Load ("1_Levels");
		Assert.Same (sound, Find ("BgSound"));
		Load ("0_MainMenu");
		// Returning to the menu must not add a second BgSound; exactly one object with that name
		// remains.
		Assert.Single (Player.Objects, o => o.name == "BgSound");
	}
}
