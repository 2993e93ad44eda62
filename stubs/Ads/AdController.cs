// Stand-in for Leadbolt's AdController: prints the ad it would load and show; no network.
using System;

public static class AdController
{
    public const string TYPE_DISPLAY = "display";

    static string sectionId, adType;

    public static void initAdWithSectionId(string id, string type)
    {
        sectionId = id;
        adType = type;
    }

    public static void loadAd() { Console.WriteLine("Leadbolt: " + adType + " ad " + sectionId + " shown"); }
}
