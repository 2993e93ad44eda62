/*
 * Keeps one shared set of ad objects for Chartboost, Admob, Leadbolt and Unity Ads, created on
 * first use of Instance. The identifier fields must be set before InitializeAds runs.
 * InitializeAds caches a Chartboost interstitial, builds and shows an Admob banner, and loads an
 * Admob interstitial. The show and hide methods then act on those objects.
 */
using UnityEngine;
using ChartboostSDK;
using GoogleMobileAds.Api;

public class ShowAds
{
    private static ShowAds instance = null;
    private BannerView banner;
    public InterstitialAd interstitial;

    public int ShowAdCounter = 0;
    /// <summary>
    /// Set to true by the caller after InitializeAds, marking that setup has run.
    /// </summary>
    public bool isFirstTime = false;

    public string lcAdmobBanner;
    public string lcAdmobIntstl;
    public string lcLbAlert;
    public string lcLbIntstl;

    // Show Ads Constructor
    ShowAds() { }

    public static ShowAds Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ShowAds();
            }
            return instance;
        }
    }

    public void InitializeAds()
    {
        InitializeChartboost();
        InitializeAdmobBanner();
        InitializeAdmobInterstitial();
    }

    public void ShowUnityAd()
    {
        // When no Unity ad is ready, nothing is shown.
        if (UnityEngine.Advertisements.Advertisement.IsReady())
        {
            UnityEngine.Advertisements.Advertisement.Show();
        }
    }

    // Chartboost
    public void InitializeChartboost() 
    {
        Chartboost.cacheInterstitial(CBLocation.Default);
    }

    public void ShowChartboost()
    {
        Chartboost.showInterstitial(CBLocation.Default);
    }

    //Admob
    public void InitializeAdmobBanner()
    {
        // The banner is placed at the top with SmartBanner size. It is shown right after loading
        // is requested, before the ad arrives.
        banner = new BannerView(lcAdmobBanner, AdSize.SmartBanner, AdPosition.Top);
        AdRequest request = createAdRequest();
        banner.LoadAd(request);
        banner.Show();
    }

    public void InitializeAdmobInterstitial()
    {
        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(lcAdmobIntstl);

        // Create an empty ad request.
        AdRequest request = createAdRequest();

        // Load the interstitial with the request.
        interstitial.LoadAd(request);
    }

    /// <summary>
    /// Requires InitializeAdmobInterstitial to have run; until then interstitial is null.
    /// </summary>
    public void ShowAdmobInterstitial()
    {
        interstitial.Show();
    }

    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder().Build();
    }

    /// <summary>
    /// Both banner methods require InitializeAdmobBanner to have run first.
    /// </summary>
    public void VisibleAdmobBanner()
    {
        banner.Show();
    }

    public void HideAdmobBanner()
    {
        banner.Hide();
    }

    // Leadbolt
    public void ShowLeadboltAlert()
    {
        // Each Leadbolt show re-initializes AdController with the current section id and then
        // loads.
        AdController.initAdWithSectionId(lcLbAlert, AdController.TYPE_DISPLAY);
        AdController.loadAd();
    }

    public void ShowLeadboltInterstitial()
    {
        AdController.initAdWithSectionId(lcLbIntstl, AdController.TYPE_DISPLAY);
        AdController.loadAd();
    }
}
