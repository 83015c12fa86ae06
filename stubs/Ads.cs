// Plain stand-ins for the three ad SDKs the game calls (Google Mobile Ads, Unity Ads and
// Chartboost). No ad comes from anywhere: each call prints one line of what it did.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top,
		Bottom
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize ();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class BannerView
	{
		readonly string id;

		public BannerView (string adUnitId, AdSize size, AdPosition position)
		{
			id = adUnitId;
			Debug.Log ("AdMob banner " + id + " made at the " + position);
		}

		public void LoadAd (AdRequest request)
		{
			Debug.Log ("AdMob banner " + id + " load requested");
		}

		public void Show ()
		{
			Debug.Log ("AdMob banner " + id + " shown");
		}

		public void Hide ()
		{
			Debug.Log ("AdMob banner " + id + " hidden");
		}
	}

	public class InterstitialAd
	{
		readonly string id;

		public InterstitialAd (string adUnitId)
		{
			id = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			Debug.Log ("AdMob interstitial " + id + " load requested");
		}

		public void Show ()
		{
			Debug.Log ("AdMob interstitial " + id + " shown");
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		internal static bool initialized;

		public static bool isSupported { get { return true; } }

		public static void Initialize (string gameId)
		{
			initialized = true;
			Debug.Log ("Unity Ads initialized with " + gameId);
		}

		/// <summary>
		/// True from Initialize on, with no ad to load, unlike Unity Ads, where IsReady waits until
		/// an ad is ready to show.
		/// </summary>
		public static bool IsReady ()
		{
			return initialized;
		}

		public static void Show ()
		{
			Debug.Log ("Unity Ads ad shown");
		}
	}
}

namespace ChartboostSDK
{
	public enum CBLocation
	{
		Default
	}

	public static class Chartboost
	{
		public static void cacheInterstitial (CBLocation location)
		{
			Debug.Log ("Chartboost interstitial cached at " + location);
		}

		public static void showInterstitial (CBLocation location)
		{
			Debug.Log ("Chartboost interstitial shown at " + location);
		}
	}
}
