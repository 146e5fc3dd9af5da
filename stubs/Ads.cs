// Stand-ins for the ad services: Unity Ads (UnityEngine.Advertisements), the AdMob types
// (GoogleMobileAds.Api) and EasyMobile's advertising. No ad network is reached and no ad is drawn:
// each call prints one line "[ads] ..." and keeps the state that the game reads back.
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static string gameId;

		public static bool isSupported { get { return true; } }

		public static void Initialize(string gameId, bool testMode)
		{
			Advertisement.gameId = gameId;
			Debug.Log("[ads] Unity Ads initialised with id " + gameId);
		}

		/// <summary>True once Initialize had a non-empty id.</summary>
		public static bool IsReady(string placementId)
		{
			return !string.IsNullOrEmpty(gameId);
		}

		public static void Show(string placementId)
		{
			Debug.Log("[ads] Unity Ads " + placementId + " shown");
		}
	}
}

namespace GoogleMobileAds.Api
{
	public class BannerView
	{
	}

	public class InterstitialAd
	{
	}
}

namespace EasyMobile
{
	public enum InterstitialAdNetwork { AdMob, AudienceNetwork }

	public enum BannerAdNetwork { AdMob, AudienceNetwork }

	public enum BannerAdPosition { Top }

	public class AdPlacement
	{
		public static AdPlacement Default { get; } = new AdPlacement();
	}

	public class BannerAdSize
	{
		public static BannerAdSize SmartBanner { get; } = new BannerAdSize();
	}

	public static class RuntimeManager
	{
		static bool initialized;

		public static bool IsInitialized()
		{
			return initialized;
		}

		public static void Init()
		{
			initialized = true;
			Debug.Log("[ads] EasyMobile initialised");
		}
	}

	/// <summary>An interstitial shows only after it was loaded, and once for each load.</summary>
	public static class Advertising
	{
		static readonly HashSet<InterstitialAdNetwork> loaded = new HashSet<InterstitialAdNetwork>();

		public static void LoadInterstitialAd(InterstitialAdNetwork network, AdPlacement placement)
		{
			loaded.Add(network);
			Debug.Log("[ads] interstitial " + network + " loaded");
		}

		public static void ShowInterstitialAd(InterstitialAdNetwork network, AdPlacement placement)
		{
			Debug.Log("[ads] interstitial " + network + (loaded.Remove(network) ? " shown" : " not loaded"));
		}

		public static void ShowBannerAd(BannerAdNetwork network, BannerAdPosition position, BannerAdSize size)
		{
			Debug.Log("[ads] banner " + network + " shown at " + position);
		}

		public static void HideBannerAd(BannerAdNetwork network, AdPlacement placement)
		{
			Debug.Log("[ads] banner " + network + " hidden");
		}
	}
}
