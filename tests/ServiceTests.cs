/*
 * Drives TJSDK's pay, share, social login, Game Center and rating paths. Each test calls an SDK
 * method, checks the recorded Java call string, then fakes the Java reply with Send or Answer and
 * checks what reached the C# callback. Replies go by name to the TJSDK object and are handled
 * before Send returns, which is why results can be asserted right after.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BelviNia.EvviTec.UmShare;
using BelviNia.Rate;
using BelviNia.Tools;
using UnityEngine;
using UnityEngine.SocialPlatforms;
using Xunit;

public class ServiceTests : SDKTest
{
    /// <summary>
    /// 接收Game Center登录结果的游戏对象
    /// </summary>
    class Receiver : MonoBehaviour
    {
        /// <summary>
        /// Static so the value survives after the receiver object is destroyed and the test reads
        /// it.
        /// </summary>
        public static string result;

        void OnGameCenter(string value)
        {
            result = value;
        }
    }

    [Fact]
    public void PayReachesOppoAndItsAnswerTheCallback()
    {
        // Each pay is answered before the next one starts, so "cancel" gives false and "success"
        // gives true, in that order.
        List<bool> results = new List<bool>();
        sdk.Pay("6", "钻石", "60钻石", results.Add);
        Send("OnPayResult", "cancel");
        sdk.PayAndroid("30", "礼包", "新手礼包", results.Add);
        Send("OnPayResult", "success");
        AssertCalled("evvitec.pay.OppoPay.pay(6, 钻石, 60钻石)");
        AssertCalled("evvitec.pay.OppoPay.pay(30, 礼包, 新手礼包)");
        Assert.Equal(new[] { false, true }, results);
    }

    [Fact]
    public void LoginAndSwitchAccountReachOppo()
    {
        sdk.LoginPayAccount();
        sdk.SwitchPayAccount();
        AssertCalled("evvitec.pay.OppoPay.login()");
        AssertCalled("evvitec.pay.OppoPay.switchAccount()");
    }

    [Fact]
    public void ShareReachesJavaAndItsAnswerTheLastShare()
    {
        List<string> results = new List<string>();
        // The next Share replaces this callback before any answer arrives, so it never appears in
        // results.
        sdk.Share("标题", "内容", "a.png", "http://url", (bool ok) => results.Add("first " + ok));
        sdk.Share("标题", "内容", "a.png", "http://url", true, (bool ok) => results.Add("same " + ok));
        Send("OnShareResult", "success");
        sdk.Share(Platform.QQ, "标题", "内容", "a.png", "http://url", (bool ok) => results.Add("QQ " + ok));
        Send("OnShareResult", "fail");
        sdk.SetShare(Platform.Weixin, "标题", "内容", "a.png", "http://url");
        string[] expected = { "share(标题, 内容, a.png, http://url)", "share(标题, 内容, a.png, http://url, True)",
            "shareTo(QQ, 标题, 内容, a.png, http://url)", "setShare(Weixin, 标题, 内容, a.png, http://url)" };
        // Compares only the last four recorded calls, which are the four share calls made here.
        Assert.Equal(expected.Select((string call) => "com.belvinia.evvitec.umshare.UMShareAndroid." + call),
            AndroidJavaObject.calls.Skip(AndroidJavaObject.calls.Count - 4));
        Assert.Equal(new[] { "same True", "QQ False" }, results);
    }

    [Fact]
    public void SocialLoginAnswerReachesTheCallBack()
    {
        List<string> results = new List<string>();
        sdk.AuthorizePlatform(Platform.QQ, (string platform, int code, Dictionary<string, string> data) =>
            results.Add(platform + " " + code + " " + data["uid"]));
        // The answer is JSON. Its data object becomes the dictionary passed to the callback, here
        // with uid u1.
        Send("OnAuthResult", "{\"platform\": \"QQ\", \"code\": 200, \"data\": {\"uid\": \"u1\"}}");
        sdk.DeleteAuthorizePlatform(Platform.QQ, (string platform, int code, Dictionary<string, string> data) =>
            results.Add(platform + " " + code + " " + data.Count));
        // Without a data field the callback still gets a dictionary, an empty one, hence the count
        // 0.
        Send("OnAuthResult", "{\"platform\": \"QQ\", \"code\": 200}");
        AssertCalled("evvitec.umshare.TJUmengShare.authorize(QQ)");
        AssertCalled("evvitec.umshare.TJUmengShare.deleteAuthorize(QQ)");
        Assert.Equal(new[] { "QQ 200 u1", "QQ 200 0" }, results);
        // With no scripted answer the query returns false. After the answer is set, the same call
        // returns true.
        Assert.False(sdk.IsAuthorized(Platform.Sina));
        Answer("evvitec.umshare.TJUmengShare.isAuthorized", true);
        Assert.True(sdk.IsAuthorized(Platform.Sina));
    }

    [Fact]
    public void GameCenterAuthenticatesReportsAndShows()
    {
        GameObject receiver = new GameObject("Receiver");
        receiver.AddComponent<Receiver>();
        // The callback info names the receiver object and its method, and the result arrives
        // before the object is destroyed on the next line.
        sdk.AuthenticateGameCenter(new CallBackInfo("Receiver", "OnGameCenter"));
        UnityEngine.Object.Destroy(receiver);
        Assert.Equal("success", Receiver.result);
        bool reported = false;
        sdk.ReportProgress("first_win", 50, (bool ok) => reported = ok);
        IAchievement[] achievements = null;
        sdk.LoadAchievements((IAchievement[] loaded) => achievements = loaded);
        Assert.True(reported);
        Assert.Contains(achievements, (IAchievement item) => item.id == "first_win" && item.percentCompleted == 50);
        // Score reporting and the two views only print, so their effect is checked in captured
        // output.
        string output = Output(() =>
        {
            sdk.ReportScore("best", 1200);
            sdk.ShowAchievements();
            sdk.ShowLeaderboard();
        });
        Assert.Contains("ReportScore best 1200", output);
        Assert.Contains("ShowAchievementsUI", output);
        Assert.Contains("ShowLeaderboardUI", output);
    }

    [Fact]
    public void RateGameOpensTheReviewPage()
    {
        // The rate call's effect shows up as a printed line that opens the review URL.
        Assert.Contains("[Application] OpenURL itms-apps://itunes.apple.com/app/idYOUR_APP_STORE_ID?action=write-review",
            Output(() => sdk.RateGame(RateApp.Channel.appstore)));
    }
}
