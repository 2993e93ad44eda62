// Stand-in for Unity Ads: no ad is ever ready on this machine unless a test makes one ready.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>The stand-in's own switch: whether an ad is ready. Off unless a test sets it.</summary>
        public static bool ready;

        public static bool IsReady() { return ready; }

        public static void Show() { Console.WriteLine("Unity Ads: ad shown"); }
    }
}
