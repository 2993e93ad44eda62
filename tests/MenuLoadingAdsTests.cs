/*
 * Drives the title menu, the loading screen and the ad calls through the Player, and checks three
 * things: the level loaded, the text the game printed to Output, and the play button's state.
 * Timings are checked by reading the state just before and just after the expected moment.
 */
using UnityEngine;
using Xunit;

public class MenuLoadingAdsTests : PlayerTest
{
    /// <summary>
    /// Text expected in Output when the rate button opens the game's store page.
    /// </summary>
    const string Store = "open https://play.google.com/store/apps/details?id=com.example.game";

    [Fact]
    public void AfterTheIntroPlayLoadsScene1After1Point5SecondsAndRateOpensTheStore()
    {
        player.Start();
        // The taps come 4.5 s after the start. The check after 1.4 s more and the one after 0.2 s
        // more bracket the 1.5 s delay before level 1 loads.
        Play("wait 4.5", "tap rate", "tap play", "wait 1.4");
        Assert.Contains(Store, Output);
        Assert.Equal(0, Application.loadedLevel);
        Play("wait 0.2");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Contains("scene 1: story1, truck_move", Output);
    }

    [Fact]
    public void PlayAndRateDoNothingDuringTheIntro()
    {
        player.Start();
        // The taps come 2 s in and are expected to do nothing. The play button is still disabled
        // at 4 s, which puts the end of the intro after that.
        Play("wait 2", "tap play", "tap rate", "wait 2");
        Assert.Equal(0, Application.loadedLevel);
        Assert.DoesNotContain(Store, Output);
        Assert.False(Enabled("play"));
    }

    [Fact]
    public void LoadingScreenShowsTheInterstitialFillsTheBarAndLoadsTheChosenLevel()
    {
        // Level 5 runs for 18 s and then next is tapped. Level 16 is expected to be the loading
        // screen, showing the AdMob interstitial.
        Play("load 5", "wait 18", "tap next", "wait 0.1");
        Assert.Equal(16, Application.loadedLevel);
        Assert.Contains("AdMob: interstitial admob-interstitial shown", Output);
        Play("wait 2.9");
        // The progress bar's x scale is read 3 s into the loading screen, expecting about half
        // (0.4 to 0.6). It is read again at 5.6 s, expecting full, while still on level 16. Level
        // 6 follows within one more second.
        Assert.InRange(Scale("progressBar"), 0.4f, 0.6f);
        Play("wait 2.6");
        Assert.Equal(1, Scale("progressBar"), 3);
        Assert.Equal(16, Application.loadedLevel);
        Play("wait 1");
        Assert.Equal(6, Application.loadedLevel);
    }

    [Fact]
    public void AdsAreInitialisedOnceAndLaterAdsScriptsOnlyOverwriteTheIds()
    {
        Play("load 0", "wait 0.1", "load 1", "wait 0.1");
        // A third AdsScript is added after two levels have loaded, carrying its own ids.
        AdsScript later = new GameObject("more ads").AddComponent<AdsScript>();
        later.AdmobInterstitial = "other-interstitial";
        later.LeadboltAlert = "other-alert";
        later.LeadboltInterstitial = "other-leadbolt";
        Play("wait 0.1");
        // Across two level loads and the extra script, the banner and the Chartboost cache are
        // each expected exactly once.
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Output, "banner admob-banner shown"));
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Output, "Chartboost: interstitial cached"));
        AdsScript.showLeadboltAlert();
        AdsScript.ShowLeadboltInterstitial();
        AdsScript.showChartboost();
        AdsScript.ShowAdmobInterstitial();
        AdsScript.ShowAdmobInterstitial();
        // The Leadbolt calls are expected to use the later script's ids. The two AdMob calls are
        // expected to give a single interstitial under the first script's id.
        Assert.Contains("Leadbolt: display ad other-alert shown", Output);
        Assert.Contains("Leadbolt: display ad other-leadbolt shown", Output);
        Assert.Contains("Chartboost: interstitial shown at Default", Output);
        Assert.Single(System.Text.RegularExpressions.Regex.Matches(Output, "interstitial admob-interstitial shown"));
    }

    [Fact]
    public void UnityAdIsShownOnlyWhenOneIsReady()
    {
        Play("load 5", "wait 0.1");
        Assert.DoesNotContain("Unity Ads: ad shown", Output);
        // PlayerTest's constructor sets this back to false for every test, so only the second load
        // sees a ready ad.
        UnityEngine.Advertisements.Advertisement.ready = true;
        Play("load 5", "wait 0.1");
        Assert.Contains("Unity Ads: ad shown", Output);
    }
}
