// Stand-ins for the ad services: Google Mobile Ads (AdMob), Unity Ads and Chartboost. Each prints what
// it is asked and shows no ad; there is no ad network here, so no Unity ad is ever ready.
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
		public static readonly AdSize SmartBanner = new AdSize("SmartBanner");
		readonly string name;

		AdSize(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public class AdRequest
	{
		internal bool childDirected;

		public class Builder
		{
			bool childDirected;

			public Builder TagForChildDirectedTreatment(bool tagForChildDirectedTreatment)
			{
				childDirected = tagForChildDirectedTreatment;
				return this;
			}

			public AdRequest Build()
			{
				return new AdRequest { childDirected = childDirected };
			}
		}

		public override string ToString()
		{
			return childDirected ? "a child-directed request" : "a request";
		}
	}

	public class BannerView
	{
		readonly string adUnitId;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			Debug.Log("AdMob banner " + adUnitId + ": " + adSize + " at " + position);
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("AdMob banner " + adUnitId + ": loads " + request);
		}

		public void Show()
		{
			Debug.Log("AdMob banner " + adUnitId + ": show (no ad here)");
		}

		public void Hide()
		{
			Debug.Log("AdMob banner " + adUnitId + ": hide");
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			Debug.Log("AdMob interstitial " + adUnitId + ": loads " + request);
		}

		public void Show()
		{
			Debug.Log("AdMob interstitial " + adUnitId + ": show (no ad here)");
		}
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		/// <summary>
		/// Here isSupported is fixed at true on every platform, while the real Unity Ads property
		/// reports whether the running platform supports ads.
		/// </summary>
		public static bool isSupported
		{
			get { return true; }
		}

		public static void Initialize(string gameId)
		{
			Debug.Log("Unity Ads: initialize game " + gameId);
		}

		public static bool IsReady()
		{
			return false;
		}

		public static void Show()
		{
			Debug.Log("Unity Ads: show (no ad here)");
		}
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");
		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString()
		{
			return name;
		}
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location)
		{
			UnityEngine.Debug.Log("Chartboost: cache interstitial at " + location);
		}

		public static void showInterstitial(CBLocation location)
		{
			UnityEngine.Debug.Log("Chartboost: show interstitial at " + location + " (no ad here)");
		}
	}
}
