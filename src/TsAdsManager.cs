/*
 * Sets up and shows ads from AdMob, Unity Ads and Chartboost, and opens store pages. The first
 * Start call copies inspector values into static fields, so static methods can use them without an
 * instance. It then creates and shows the AdMob banner, loads an AdMob interstitial, initializes
 * Unity Ads and caches a Chartboost interstitial. The show, hide and store methods depend on this
 * setup having run.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;

public class TsAdsManager : MonoBehaviour
{
	private static string AMInterstitialLoc = null;
	private static string AndroidUnityIDLoc = null;
	private static string IOSUnityIDLoc = null;
	private static string AppleUrlLoc = null;
	
	private static string BannerPosLoc = null;
	private static string GooglePackageLoc ;

	private static string AccountNameLoc = null;
	private static bool BannerTestLoc;	
	
	/// <summary>
	/// Static, so a second TsAdsManager, for example in a scene loaded later, skips the whole
	/// setup.
	/// </summary>
	public static bool FirstTimeFlag = false;
	//AdMob
		[Header("Google Ad Id's")]
		public string PSBannerID = string.Empty;
		[Space(8)]
		public string PSInterstitialID = string.Empty;
		[Space(8)]
		public string PSUnityID = string.Empty;
		[Space(20)]
		public string GooglePackage = string.Empty;

		[Header("Apple Ad Id's")]
		[Space(8)]
		public string APBannerID = string.Empty;
		[Space(8)]
		public string APInterstitialID = string.Empty;
		[Space(8)]
		public string APUnityID = string.Empty;
		[Space(8)]
		public string AppleURL = string.Empty;


		[Space (20)]
		public AMPosition BannerPosition;

		[Space (20)]
		public AccountName  GameAccount;
		
	public static BannerView banner;
	public static InterstitialAd interstitial;
	public bool IOSBannerTest = false;
	

	
	// Use this for initialization
	void Start ()
	{
		if(!FirstTimeFlag)
		{
			FirstTimeFlag = true;

			// These are the enum member names; InitializeAdmobBanner compares the position name
			// with "Top".
			BannerPosLoc = BannerPosition.ToString ();
			AccountNameLoc = GameAccount.ToString ();

			// These copies have to come before the Initialize calls below, which read only the
			// static fields.
			AMBannerLoc = PSBannerID;
			AMInterstitialLoc = PSInterstitialID;
			
			AndroidUnityIDLoc = PSUnityID;
			
			GooglePackageLoc = GooglePackage;

			InitializeAdmobBanner();
			InitializeAdmobInterstitial();
			InitializeUnityAds();
			InitializeChartboost();
		}



	}

	static string AMBannerLoc = null;

	//To initialize Banner of Admob
	private static void InitializeAdmobBanner()
	{
		// Any position other than Top puts the banner at the bottom.
		if (BannerPosLoc.Equals ("Top")) 
		{
			banner = new BannerView (AMBannerLoc, AdSize.SmartBanner, AdPosition.Top);
		}
		else
		{
			banner = new BannerView (AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
		}

		banner.LoadAd(createAdRequest());
		banner.Show ();
	}
	
	///////////////////////////////////////////////////
	///Utility methods for creating ads and ad requests ///
	/////////////////////////////////////////////////
	//To initialize Interstital of Admob
	public static void InitializeAdmobInterstitial()
	{
		interstitial = new InterstitialAd (AMInterstitialLoc);
		interstitial.LoadAd(createAdRequest());
	}

	/// <summary>
	/// Builds a default request with no extra options; the banner and the interstitial both use it.
	/// </summary>
	private static AdRequest createAdRequest()
	{
		return 
			new AdRequest.Builder().Build(); 
	}
	
	//To Show Admob Interstital
	public static void ShowAdmobInterstitial()
	{
		interstitial.Show ();
	}

	////////////////////////////////////////////////////////
	///Utility methods for Visiblity of Banner 
	/////////////////////////////////////////////////////
	//To make Banner Visibly
	public void VisibleAdmob()
	{
		banner.Show ();
	}
	
	//To Hide Banner
	public void HideAdmob()
	{
		banner.Hide ();
	}
	//To intialize Unity Ads
	public  void InitializeUnityAds()
	{
		// Initializes with the Android Unity id on any supported platform.
		if (Advertisement.isSupported) 
		{
			Advertisement.Initialize (AndroidUnityIDLoc);
		}
	}
	
	//To Show Unity ADs
	public static void ShowUnityAd()
	{
		// If no Unity ad is ready, this shows the AdMob interstitial loaded at startup instead.
		if (Advertisement.IsReady() ) 
		{
			Advertisement.Show();
		}
		else
		{
			ShowAdmobInterstitial();
		}
	}
	
	private void InitializeChartboost()
	{
		// Caches an interstitial at the default location, so ShowChartboost can show it from that
		// location later.
		Chartboost.cacheInterstitial( CBLocation.Default );
	}
	
	public static void ShowChartboost()
	{
		Chartboost.showInterstitial( CBLocation.Default );
	}

	public static void RateUs ()
	{
		// Opens the store page for the package set in the inspector. It is skipped while the
		// shared exit-dialog flag is set.
		if(GameManager.Instance.b_ExitDialogEnable==false)
		{
			Application.OpenURL ("market://details?id="+GooglePackageLoc);
		}
		
	}
	
	public static void LoadMoreFun() 
	{
		if(GameManager.Instance.b_ExitDialogEnable==false)
		{
			// Matches the account name with a fixed publisher search; any name not listed opens
			// nothing.
			if(AccountNameLoc.Equals("JalvaNex"))
			{
				Application.OpenURL("market://search?q=pub:Publisher Alpha");
			}
			else if(AccountNameLoc.Equals("DorralorStudio"))
			{
				Application.OpenURL("market://search?q=pub:Publisher Beta");
			}
			else if(AccountNameLoc.Equals("BrameFen"))
			{
				Application.OpenURL("market://search?q=pub:Publisher Gamma");
			}
			else if(AccountNameLoc.Equals("TalriZa"))
			{
				Application.OpenURL("market://search?q=pub:Publisher Delta");
			}
			else if(AccountNameLoc.Equals("BrataLio"))
			{
				Application.OpenURL("market://search?q=pub:Publisher Epsilon");
			}
			else if(AccountNameLoc.Equals("SelvaLin"))
			{
				Application.OpenURL("market://search?q=pub:Publisher Zeta");
			}
			else if(AccountNameLoc.Equals("RenbeBex"))
			{
				Application.OpenURL("market://search?q=pub:Publisher Eta");
			}
		}
	}
}
