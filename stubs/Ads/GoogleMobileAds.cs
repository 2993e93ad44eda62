// Stand-in for the Google Mobile Ads (AdMob) SDK: prints what it would show; no network. A load
// always succeeds, and an interstitial is shown only once it has been loaded, once per load.
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() { return new AdRequest(); }
        }
    }

    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize("SmartBanner");

        readonly string name;

        AdSize(string name) { this.name = name; }

        public override string ToString() { return name; }
    }

    public class AdFailedToLoadEventArgs : EventArgs { }

    public class CustomNativeEventArgs : EventArgs { }

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdSize size;
        readonly Enum position;
        bool loaded;

        /// <summary>position is the game's own GoogleMobileAds.Api.AdPosition, which this assembly cannot name.</summary>
        public BannerView(string adUnitId, AdSize size, Enum position)
        {
            this.adUnitId = adUnitId;
            this.size = size;
            this.position = position;
        }

        public void LoadAd(AdRequest request) { loaded = true; }

        public void Show()
        {
            if (loaded) Console.WriteLine("AdMob: banner " + adUnitId + " shown (" + size + ", " + position + ")");
        }

        public void Hide() { Console.WriteLine("AdMob: banner " + adUnitId + " hidden"); }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

        public void LoadAd(AdRequest request) { loaded = true; }

        public void Show()
        {
            if (!loaded) return;
            loaded = false;
            Console.WriteLine("AdMob: interstitial " + adUnitId + " shown");
        }
    }
}
