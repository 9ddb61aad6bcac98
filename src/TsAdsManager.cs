using UnityEngine;
using UnityEngine.Advertisements ;

public class TsAdsManager : MonoBehaviour
{
	[Header("Google Ad Id's")]
	public string PSBannerID = string.Empty ;
	[Space(8)]
	public string PSInterstitialID = string.Empty ;
	[Space(8)]
	public string PSUnityID = string.Empty ;
	[Space(20)]
	public string GooglePackage = string.Empty;

	[Space(20)]
	public AMPosition BannerPosition;
	[Space(20)]
	public AccountName GameAccount;
	[Space(20)]
	public GameType GameGenre;

	[Space(8)]
	[Header ("Apple Ad Id's")]
	public string APBannerID = string.Empty ;
	[Space(8)]
	public string APInterstitialID = string.Empty ;
	[Space(8)]
	public string APUnityID = string.Empty ;
	[Space(8)]
	public string AppleURL = string.Empty ;

	public bool IOSBannerTest = false;

	static string AMBannerLoc = null;
	static string AMInterstitialLoc;
	static string AndroidUnityIDLoc;
	static string IOSUnityIDLoc;
	static string AppleUrlLoc;
	static string BannerPosLoc = null;
	static string GooglePackageLoc;
	static string AccountNameLoc = null;
	static string GameGenreLoc = null;
	static bool BannerTestLoc = false;

	public static bool FirstTimeFlag = false;


	// Use this for initialization
	void Start () 
	{
		if(!FirstTimeFlag)
		{
			FirstTimeFlag = true;
			BannerPosLoc = BannerPosition.ToString();
			AccountNameLoc = GameAccount.ToString();
			GameGenreLoc = GameGenre.ToString();
#if UNITY_IOS
			AMBannerLoc = APBannerID ;
			AMInterstitialLoc = APInterstitialID;
			IOSUnityIDLoc = APUnityID;
			AppleUrlLoc = AppleURL;
			BannerTestLoc = IOSBannerTest;
#else
			AMBannerLoc = PSBannerID ;
			AMInterstitialLoc = PSInterstitialID;
			AndroidUnityIDLoc = PSUnityID;
			GooglePackageLoc = GooglePackage;
#endif
			InitializeAdmobBanner();
			InitializeAdmobInterstitial();
			InitializeUnityAds();
			InitializeChartboost();
		}
	}


	
	public static GoogleMobileAds.Api.BannerView banner ;

	static void InitializeAdmobBanner() 
	{
		if(BannerPosLoc.Equals("Top"))
		{
		banner = new GoogleMobileAds.Api.BannerView (AMBannerLoc ,
		                                             GoogleMobileAds.Api.AdSize.SmartBanner ,
		                                             GoogleMobileAds.Api.AdPosition.Top);
		}else{
		banner = new GoogleMobileAds.Api.BannerView (AMBannerLoc ,
		                                             GoogleMobileAds.Api.AdSize.SmartBanner ,
		                                             GoogleMobileAds.Api.AdPosition.Bottom);
		}
		banner.LoadAd (createAdRequest());
		banner.Show ();
	}


	public static GoogleMobileAds.Api.InterstitialAd interstitial ;

	
	public static void InitializeAdmobInterstitial() 
	{
		interstitial = new GoogleMobileAds.Api.InterstitialAd (AMInterstitialLoc);
		interstitial.LoadAd (createAdRequest ());
	}

	public static void ShowAdmobInterstitial()
	{
		interstitial.Show();
	}

	private static GoogleMobileAds.Api.AdRequest createAdRequest() 
	{
		if(GameGenreLoc.Equals("Game2D"))
		{
	  		return new GoogleMobileAds.Api.AdRequest.Builder()
			.TagForChildDirectedTreatment(true).Build();
		}else if(GameGenreLoc.Equals("Game3D"))
		{
			return new GoogleMobileAds.Api.AdRequest.Builder().Build();
		}else
		{
			return new GoogleMobileAds.Api.AdRequest.Builder().Build();
		}
  	}

	public static void VisibleAdmob()
	{
		banner.Show();
	}

	public static void HideAdmob()
	{
		banner.Hide();
	}


	public  void InitializeUnityAds()
    {
        string GameIdLoc = null ;
#if UNITY_IOS
        GameIdLoc = IOSUnityIDLoc;
#else
        GameIdLoc = AndroidUnityIDLoc;
#endif
        if(Advertisement.isSupported)
        {
            Advertisement.Initialize(GameIdLoc);
        }
    }

    public static void ShowUnityAd()
    {
        string GameIdLoc = null ;
#if UNITY_IOS
        GameIdLoc = IOSUnityIDLoc;
#else
        GameIdLoc = AndroidUnityIDLoc;
#endif
        if(Advertisement.IsReady())
        {
            Advertisement.Show();
        }else{
            ShowAdmobInterstitial();
        }
    }

	private void InitializeChartboost ()
    {
	    ChartboostSDK.Chartboost.cacheInterstitial (ChartboostSDK.CBLocation.Default);
    }

	public static void ShowChartboost ()
	{
	    ChartboostSDK.Chartboost.showInterstitial (ChartboostSDK.CBLocation.Default);
	}

	public static void RateUs()
	{
		if(!GameManager.Instance.b_ExitDialogEnable)
		{
			Application.OpenURL("market://details?id="+GooglePackageLoc);
		}
	}

	public static void LoadMoreFun()
	{
		if(!GameManager.Instance.b_ExitDialogEnable)
		{
			if(AccountNameLoc.Equals("JalvaNex"))
			{
				Application.OpenURL("market://search?q=pub:Example Publisher One");
			}else
			if(AccountNameLoc.Equals("DorralorStudio"))
			{
				Application.OpenURL("market://search?q=pub:Example Publisher Two");
			}else
			if(AccountNameLoc.Equals("BrameFen"))
			{
				Application.OpenURL("market://search?q=pub:Example Publisher Three");
			}else
			if(AccountNameLoc.Equals("TalriZa"))
			{
				Application.OpenURL("market://search?q=pub:Example Publisher Four");
			}else
			if(AccountNameLoc.Equals("BrataLio"))
			{
				Application.OpenURL("market://search?q=pub:Example Publisher Five");
			}else
			if(AccountNameLoc.Equals("SelvaLin"))
			{
				Application.OpenURL("market://search?q=pub:Example Publisher Six");
			}else
			if(AccountNameLoc.Equals("RenbeBex"))
			{
				Application.OpenURL("market://search?q=pub:Example Publisher Seven");
			}
		}
	}
}
