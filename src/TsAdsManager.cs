using UnityEngine;
using GoogleMobileAds.Api;

public class TsAdsManager : MonoBehaviour {
	
	static string AndroidUnityIDLoc = null;

	#region Google adIDs Area
	[Header ("Google Ad Id's")]

	public string PSUnityID = "";

	[Space(20)]
	public string GooglePackage = "";
	#endregion

	#region apple adIDs Area
	
	[Header ("Apple Ad Id's")]

	public string APUnityID = "";

	#endregion

	static string IOSUnityIDLoc;
	static string GooglePackageLoc;

	public static bool FirstTimeFlag;
	
	public static BannerView banner;
	public static InterstitialAd interstitial;
	
	void Start()
	{
		if (!FirstTimeFlag) 
		{
			FirstTimeFlag = true;

			AndroidUnityIDLoc = PSUnityID;
			IOSUnityIDLoc = APUnityID;
			GooglePackageLoc = GooglePackage;

			ShowBannerFirstTime();
			InitializeUnityAds ();
            EasyMobile.Advertising.LoadInterstitialAd(EasyMobile.InterstitialAdNetwork.AdMob, EasyMobile.AdPlacement.Default);
            EasyMobile.Advertising.LoadInterstitialAd(EasyMobile.InterstitialAdNetwork.AudienceNetwork, EasyMobile.AdPlacement.Default);
            Analytics.init();
        }
    }
	public void InitializeUnityAds()
	{
		string UnityID = null;


#if UNITY_ANDROID
		UnityID = AndroidUnityIDLoc;
#else
        UnityID = IOSUnityIDLoc;
#endif
		if (UnityEngine.Advertisements.Advertisement.isSupported)
		{
			UnityEngine.Advertisements.Advertisement.Initialize(UnityID, false);
		}
	}
	
	public static void ShowUnityAd()
	{
		string UnityID = null;
		
#if UNITY_ANDROID
		UnityID = AndroidUnityIDLoc;
#else
		UnityID = IOSUnityIDLoc;
#endif
		if (UnityEngine.Advertisements.Advertisement.IsReady("video"))
		{
			UnityEngine.Advertisements.Advertisement.Show("video");
		}
		else
		{
			ShowAdmobInterstitial();
		}
	}
	
	public static void ShowBannerFirstTime()
	{
        if (!EasyMobile.RuntimeManager.IsInitialized())
        {
            EasyMobile.RuntimeManager.Init();
        }
        EasyMobile.Advertising.ShowBannerAd(EasyMobile.BannerAdNetwork.AdMob, EasyMobile.BannerAdPosition.Top, EasyMobile.BannerAdSize.SmartBanner);
    }
	
	public static void ShowAdmobInterstitial()
	{
        // Show the interstitial in the default ad placement
        EasyMobile.Advertising.ShowInterstitialAd(EasyMobile.InterstitialAdNetwork.AdMob, EasyMobile.AdPlacement.Default);
    }

    public static void ShowBanner()
    {
        EasyMobile.Advertising.ShowBannerAd(EasyMobile.BannerAdNetwork.AudienceNetwork, EasyMobile.BannerAdPosition.Top, EasyMobile.BannerAdSize.SmartBanner);
    }
    public static void HideBanner()
    {
        EasyMobile.Advertising.HideBannerAd(EasyMobile.BannerAdNetwork.AudienceNetwork, EasyMobile.AdPlacement.Default);
    }
	public static void ShowFb()
	{
        EasyMobile.Advertising.ShowInterstitialAd(EasyMobile.InterstitialAdNetwork.AudienceNetwork, EasyMobile.AdPlacement.Default);
        EasyMobile.Advertising.LoadInterstitialAd(EasyMobile.InterstitialAdNetwork.AudienceNetwork, EasyMobile.AdPlacement.Default);
    }

	public static void RateUs()
	{
		if(!GameManager.Instance.b_ExitDialogEnable)
		Application.OpenURL("market://details?id="+GooglePackageLoc);
	}

	public static void LoadMoreFun()
	{
	}
}
