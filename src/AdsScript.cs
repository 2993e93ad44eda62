/*
 * Pushes the ad unit identifiers set on this scene component into the shared ShowAds object and
 * starts the ad networks once per run. Its static methods forward show requests to that object and
 * log them.
 */
using UnityEngine;

public class AdsScript : MonoBehaviour {

    public string AdmobBanner = string.Empty;
    public string AdmobInterstitial = string.Empty;
    public string LeadboltAlert = string.Empty;
    public string LeadboltInterstitial = string.Empty;

	// Use this for initialization
	void Start () {
	
        // The identifiers are copied on every Start, but the Admob objects are built only on the
        // first run below. Identifiers set in a later scene therefore reach only the Leadbolt
        // calls, which read them at show time.
        ShowAds.Instance.lcAdmobBanner = AdmobBanner;
        ShowAds.Instance.lcAdmobIntstl = AdmobInterstitial;
        ShowAds.Instance.lcLbAlert = LeadboltAlert;
        ShowAds.Instance.lcLbIntstl = LeadboltInterstitial;

        // isFirstTime stays true for the rest of the process, so later scenes skip setup.
        if (!ShowAds.Instance.isFirstTime)
        {
            ShowAds.Instance.InitializeAds();
            ShowAds.Instance.isFirstTime = true;
        }
	}

    //Chartboost
    public static void showChartboost()
    {
        ShowAds.Instance.ShowChartboost();

        Debug.Log("Show Chartboost Called!");
    }

    //Admob
    public static void ShowAdmobInterstitial()
    {
        Debug.Log("Show Admob Interstitial Called!");

        ShowAds.Instance.ShowAdmobInterstitial();
    }

    // Leadbolt
    public static void showLeadboltAlert()
    {
        //Call Leadbolt Alert
        ShowAds.Instance.ShowLeadboltAlert();

        Debug.Log("Show LeadboltAlert Called!");
    }

    public static void ShowLeadboltInterstitial()
    {
        Debug.Log("Show LeadboltInterstitial Called!");

        ShowAds.Instance.ShowLeadboltInterstitial();
    }
}
