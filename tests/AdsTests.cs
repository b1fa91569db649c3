/*
 * Checks how TJSDK routes ad calls between the GdtAds and OppoAds networks by reading the Java
 * calls the stub records. Ready marks networks as ready, and Shown lists the network of each
 * recorded show call. The cases cover turn-taking, rate-based choice, fallback to the ready
 * network, prompts when no network is ready, and one-shot results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelviNia.EvviTec.Ads;
using BelviNia.EvviTec.TJMiniAd;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class AdsTests : SDKTest
{
    /// <summary>
    /// 各次展示(如showInsert)的广告网络，按顺序
    /// </summary>
    static List<string> Shown(string method)
    {
        // Takes the fifth dot-separated part, so "com.belvinia.evvitec.ads.GdtAds.showInsert()"
        // gives "GdtAds"; the surrounding "." and "(" keep isInsertReady from matching.
        return AndroidJavaObject.calls.Where((string call) => call.Contains("." + method + "("))
            .Select((string call) => call.Split('.')[4]).ToList();
    }

    static void Ready(string kind, params string[] networks)
    {
        foreach (string network in networks)
        {
            // For example, Ready("Insert", "GdtAds") answers true for GdtAds.isInsertReady;
            // networks not listed keep the stub's default of false.
            Answer("evvitec.ads." + network + ".is" + kind + "Ready", true);
        }
    }

    [Fact]
    public void InterstitialTurnsByTypeByRateAndPromptsWhenNoneReady()
    {
        // Reset first, so the 5 below proves that this show set it.
        PromptCtrl.TipID = 0;
        sdk.ShowInsert();
        Assert.Equal("Prompt", SceneManager.lastLoadedScene);
        Assert.Equal(5, PromptCtrl.TipID);
        Ready("Insert", "GdtAds", "OppoAds");
        Assert.True(sdk.IsInsertReady());
        sdk.ShowInsert();
        sdk.ShowInsert();
        sdk.ShowInsert("menu");
        Assert.True(sdk.IsInsertReady(typeof(OppoAds)));
        sdk.ShowInsert(typeof(OppoAds));
        // With InsertRate 0 the next show must pick GdtAds, as the last assertion expects, after
        // the forced OppoAds show.
        TJSDK.InsertRate = 0;
        sdk.ShowInsert("menu");
        List<string> shown = Shown("showInsert");
        Assert.NotEqual(shown[0], shown[1]);
        Assert.Equal(shown[0], shown[2]);
        Assert.Equal(new[] { "OppoAds", "GdtAds" }, shown.Skip(3));
    }

    [Fact]
    public void RewardedTurnsAndSplashRateChooses()
    {
        Assert.False(sdk.IsIncentReady());
        Ready("Incent", "GdtAds", "OppoAds");
        Assert.True(sdk.IsIncentReady());
        sdk.ShowIncent();
        sdk.ShowIncent();
        // With SplashRate 1 the rewarded show must pick OppoAds.
        TJSDK.SplashRate = 1;
        sdk.ShowIncent();
        List<string> shown = Shown("showIncent");
        Assert.NotEqual(shown[0], shown[1]);
        Assert.Equal("OppoAds", shown[2]);
    }

    [Fact]
    public void BannerShowsInTurnAndClosesWhereShown()
    {
        Assert.Contains("无可用横幅", Output(() => sdk.ShowBanner()));
        Ready("Banner", "GdtAds", "OppoAds");
        Assert.True(sdk.IsBannerReady());
        sdk.ShowBanner();
        sdk.CloseBanner();
        sdk.ShowBanner();
        TJSDK.BannerRate = 1;
        sdk.ShowBanner();
        List<string> shown = Shown("showBanner");
        // The single close must go to the network that showed the first banner.
        Assert.Equal(shown[0], Shown("closeBanner").Single());
        Assert.NotEqual(shown[0], shown[1]);
        Assert.Equal("OppoAds", shown[2]);
        // The default position and width reach Java as "down, wrap".
        AssertCalled("evvitec.ads." + shown[0] + ".showBanner(down, wrap)");
    }

    [Fact]
    public void NativeAwakeAndRemoveAdGoToGdt()
    {
        sdk.ShowNative();
        sdk.CloseNative();
        sdk.ShowAwake();
        sdk.RemoveAd();
        // No network was made ready here, yet all four calls must go to GdtAds.
        Assert.Equal(new[] { "showNative()", "closeNative()", "showAwake()", "removeAd()" },
            AndroidJavaObject.calls.Skip(AndroidJavaObject.calls.Count - 4).Select((string call) => call.Replace("com.belvinia.evvitec.ads.GdtAds.", "")));
    }

    [Fact]
    public void ResultsReachTheActOfTheShowingNetworkOnce()
    {
        Ready("Insert", "OppoAds");
        Ready("Incent", "GdtAds");
        List<string> results = new List<string>();
        sdk.ShowInsert((bool ok) => results.Add("Insert " + ok));
        sdk.ShowIncent((bool ok) => results.Add("Incent " + ok));
        // "InsertShow" is not final, the second "InsertClose" finds nothing pending, and
        // "SplashFail" settles the Incent callback with false; the log message adds no result.
        Send("OnADCallBack", "InsertShow");
        Send("OnADCallBack", "InsertClose");
        Send("OnADCallBack", "InsertClose");
        Send("OnADCallBack", "SplashFail");
        sdk.OnRecieveLog("initSuccess");
        Assert.Equal(new[] { "Insert True", "Incent False" }, results);
    }

    [Fact]
    public void WeightedInsertFallsBackToTheReadyNetwork()
    {
        List<bool> results = new List<bool>();
        Ready("Insert", "GdtAds");
        TJSDK.InsertRate = 1;
        // InsertRate is 1 but only GdtAds is ready, so the show falls back to GdtAds.
        sdk.ShowInsert();
        Ready("Insert", "OppoAds");
        sdk.ShowInsert(results.Add);
        Send("OnADCallBack", "InsertClose");
        TJSDK.InsertRate = 0;
        sdk.ShowInsert();
        Assert.Equal(new[] { "GdtAds", "OppoAds", "GdtAds" }, Shown("showInsert"));
        Assert.Equal(new[] { true }, results);
    }

    [Fact]
    public void TurnOnlyPicksReadyNetworks()
    {
        Ready("Incent", "OppoAds");
        sdk.ShowIncent();
        sdk.ShowIncent();
        Assert.Equal(new[] { "OppoAds", "OppoAds" }, Shown("showIncent"));
    }

    [Fact]
    public void WakeTimerStartsSetsAndShowsTheWakeAd()
    {
        sdk.SetAwakeTime(5);
        Send("OnAwakeResult", "tick");
        Send("OnAwakeResult", "timeUp");
        Assert.Equal(new[] { "com.belvinia.evvitec.ads.AwakeAds.setTime(5)", "com.belvinia.evvitec.ads.GdtAds.showAwake()" },
            AndroidJavaObject.calls.Skip(AndroidJavaObject.calls.Count - 2));
        // The earlier timer init must have passed 10 minutes as an integer.
        AssertCalled("evvitec.ads.AwakeAds.init(10)");
    }

    [Fact]
    public void RegionIsClosedUntilOpenStartsLockAds()
    {
        Assert.Equal(AdLocation.AdLocState.Close, sdk.GetAdLocState());
        Send("OnADLocCallBack", "Open");
        Assert.Equal(AdLocation.AdLocState.Open, sdk.GetAdLocState());
        // Opening the region must start the lock ads with their key.
        AssertCalled("evvitec.ads.LockAds.init(YOUR_LOCK_AD_KEY)");
        Send("OnADLocCallBack", "Unknown");
        Assert.Equal(AdLocation.AdLocState.Close, sdk.GetAdLocState());
    }

    [Fact]
    public void MiniAdHandsItsStartAnswer()
    {
        bool started = false;
        // The stubbed Java init returns true, which must reach the callback unchanged.
        Answer("evvitec.tjminiad.TJMain.init", true);
        TJMain.Instance.Init("YOUR_MINIAD_APP_ID", (bool ok) => started = ok);
        Assert.True(started);
    }
}
