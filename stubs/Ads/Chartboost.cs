// Stand-in for the Chartboost SDK: prints what it would show; no network.
using System;

namespace ChartboostSDK
{
    public class CBLocation
    {
        public static readonly CBLocation Default = new CBLocation("Default");

        readonly string name;

        CBLocation(string name) { this.name = name; }

        public override string ToString() { return name; }
    }

    public static class Chartboost
    {
        /// <summary>
        /// Only prints; the real SDK downloads an interstitial here.
        /// </summary>
        public static void cacheInterstitial(CBLocation location) { Console.WriteLine("Chartboost: interstitial cached at " + location); }

        public static void showInterstitial(CBLocation location) { Console.WriteLine("Chartboost: interstitial shown at " + location); }
    }
}
