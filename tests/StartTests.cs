/*
 * Checks what building TJSDK starts and the plain pass-through calls: startup output and recorded
 * init calls, local notifications, UI-thread dispatch, quitting, analytics events and the call
 * made when the object is destroyed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelviNia.EvviTec.Tools;
using BelviNia.EvviTec.UmShare;
using UnityEngine;
using Xunit;

public class StartTests : SDKTest
{
    [Fact]
    public void StartShowsDataAttachesConfigAndStartsEachSDK()
    {
        // startLog was captured in the base constructor, so it holds only what startup printed.
        Assert.Contains("### 渠道id: oppo", startLog);
        Assert.Contains("### TjAppKey: YOUR_APP_KEY", startLog);
        Assert.NotNull(gameObject.GetComponent(typeof(TJUmengShare)));
        string[] starts = { "evvitec.analyze.TJAnalyze.init(oppo, YOUR_UMENG_APP_KEY, YOUR_TALKINGDATA_APP_ID, YOUR_REYUN_APP_KEY)",
            "bugly.Bugly.init(YOUR_BUGLY_APP_ID)", "evvitec.ads.AdLocation.init(YOUR_APP_KEY)",
            "evvitec.umshare.UMShareAndroid.init(YOUR_UMENG_APP_KEY, null, null, null, null, null, null)",
            "evvitec.ads.GdtAds.init(YOUR_GDT_APP_ID, YOUR_GDT_BANNER_POS_ID, YOUR_GDT_INTERSTITIAL_POS_ID, YOUR_GDT_SPLASH_POS_ID, null)",
            "evvitec.ads.AwakeAds.init(10)", "evvitec.tjminiad.TJMain.init(YOUR_MINIAD_APP_ID)", "evvitec.pay.OppoPay.init()" };
        // Every init except the one containing OppoAds must appear in exactly this order, with
        // nothing else recorded. The excluded one is checked below for presence only, so its
        // position is free.
        Assert.Equal(starts.Select((string start) => "com.belvinia." + start),
            AndroidJavaObject.calls.Where((string call) => !call.Contains("OppoAds")));
        AssertCalled("evvitec.ads.OppoAds.init(YOUR_OPPO_APP_ID, YOUR_OPPO_AD_ID_1, YOUR_OPPO_AD_ID_2, YOUR_OPPO_AD_ID_3)");
    }

    [Fact]
    public void LocalNotificationsReachJava()
    {
        sdk.AddLocalNotification(3600, "体力已满");
        sdk.RemoveLocalNotification();
        AssertCalled("tjios.LocalPush.registerLocalNotification(3600, 体力已满)");
        AssertCalled("tjios.LocalPush.cancelLocalNotification()");
    }

    [Fact]
    public void RunOnAndroidUiThreadRunsAction()
    {
        bool ran = false;
        // The action runs before the call returns, so ran is already true.
        TJSDK.runOnAndroidUiThread(() => ran = true);
        Assert.True(ran);
    }

    [Fact]
    public void QuitGameGoesToOppoExitElseApplicationQuit()
    {
        sdk.QuitGame();
        AssertCalled("evvitec.pay.OppoPay.exitGame()");
        // The tools-level quit is checked through the printed application quit line.
        Assert.Contains("[Application] Quit", Output(() => TJTools.Instance.QuitGame()));
    }

    [Fact]
    public void AnalyticsReachJavaWithGameValues()
    {
        sdk.AnalyzeEvent("level_start");
        sdk.AnalyzeEvent("level_end", new Dictionary<string, string> { { "level", "3" } });
        sdk.AnalyzeEventBegin("boss");
        sdk.AnalyzeEventEnd("boss");
        sdk.AnalyzePay("6", "gems", "60");
        sdk.AnalyzeEconomy("sword", "1", "100");
        sdk.AnalyzeQuest("q1", "finish", "main");
        // An event without a dictionary is recorded with null, and one with a dictionary is
        // recorded as a JSON object.
        string[] expected = { "events(level_start, null)", "events(level_end, {\"level\":\"3\"})", "eventsBegin(boss)",
            "eventsEnd(boss)", "pay(6, gems, 60)", "economy(sword, 1, 100)", "quest(q1, finish, main)" };
        // Only the last expected.Length recorded calls are compared, which are those made by this
        // test.
        Assert.Equal(expected.Select((string call) => "com.belvinia.evvitec.analyze.TJAnalyze." + call),
            AndroidJavaObject.calls.Skip(AndroidJavaObject.calls.Count - expected.Length));
    }

    [Fact]
    public void AnalyticsQuitWhenDestroyed()
    {
        // Destroying the object here makes the quit call the last one recorded. Dispose then
        // destroys the object again.
        UnityEngine.Object.Destroy(gameObject);
        Assert.Equal("com.belvinia.evvitec.analyze.TJAnalyze.quitGame()", AndroidJavaObject.calls.Last());
    }
}
