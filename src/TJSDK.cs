/*
 * Serves as one singleton entry point for analytics, sharing, ads, payment, local notifications,
 * ratings and achievement/leaderboard calls. On Awake it reads a JSON config from streaming assets
 * and attaches the components that the config names, along with three fixed ones. It then starts
 * each service inside its own try/catch, so one failing service is logged and the others still
 * start. Ad providers sit in an ordered list, and the rate-based selection refers to indexes 0 and
 * 1 directly. The IsXReady checks rebuild per-kind ready-index lists that the Show methods read
 * right afterwards. String-result handlers send each result to the provider remembered in the
 * matching cur*Index field.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using UnityEngine;
using BelviNia.EvviTec.Data;
using BelviNia.EvviTec.UmShare;
using BelviNia.EvviTec.Analyze;
using BelviNia.Tools;
using BelviNia.EvviTec.Ads;
using BelviNia.EvviTec.Pay;
using UnityEngine.SocialPlatforms;
using BelviNia.GameCenter;
using BelviNia.TJIOS;
using LitJson;
using BelviNia.Bugly;
using BelviNia.EvviTec.TJMiniAd;
using BelviNia.EvviTec.Tools;
using BelviNia.Rate;


public class TJSDK : TJSingleton<TJSDK>
{

    /// <summary>
    /// Created only when at least one analytics key field exists in SDKData; the Analyze* wrappers
    /// return silently while it is null.
    /// </summary>
    private TJAnalyze analyze;
    private AnalyzeBase channelAnalyze;
    private UMShareAndroid share;
    private PayBase pay;
    /// <summary>
    /// Created only when SDKData declares TjAppKey; GetAdLocState reports UnUse while it is null.
    /// </summary>
    private AdLocation adLocation;
    /// <summary>
    /// Set only when SDKData declares AwakeTime. SetAwakeTime and OnAwakeResult use it directly, so
    /// they must only be called when that field exists and InitAds reached the awake block.
    /// </summary>
    private AwakeAds awakeHint;
    /// <summary>
    /// Parsed config whose top-level keys decide which components ReadConfig attaches; it stays
    /// null when the file could not be read.
    /// </summary>
    public JsonData SDKConfig;

    /// <summary>
    /// Order is significant: InitAds adds the first provider at index 0 and the second at index 1.
    /// The rate branches of the Show methods address these two indexes directly.
    /// </summary>
    List<AdsBase> adsList = new List<AdsBase>();

    /// <summary>
    /// The value -1 selects round-robin among ready providers. Any other value is compared with a
    /// random tenth between 0.1 and 1.0, and the result picks which of providers 0 and 1 is tried
    /// first (see ShowBanner).
    /// </summary>
    public static float BannerRate = -1;
    public static float InsertRate = -1;
    public static float SplashRate = -1;

    /// <summary>
    /// ReadConfig runs before Init, so the config-named components are already attached when the
    /// service objects are created.
    /// </summary>
    void Awake()
    {
        base.Awake();
        ReadConfig();
        Init();
    }


    #region 重要属性

    /// <summary>
    /// Becomes true once InitAds adds a provider; it stays false if InitAds threw before its first
    /// Add.
    /// </summary>
    public bool hasAds { get { return adsList.Count > 0; } }
    public bool hasShare { get { return share != null; } }
    public bool hasPay { get { return pay != null; } }
    public bool hasAnalyze { get { return analyze != null; } }
    /// <summary>
    /// Filled from the SharePath field in InitShare; it is null when SDKData has no such field.
    /// </summary>
    public string sharePath{ get; set; }

    #endregion

    #region SDK方法(Unity主线程访问1)

    /// <summary>
    /// Attaches components listed in the config plus three fixed ones to this GameObject.
    /// </summary>
    void ReadConfig()
    {
        string path = Application.streamingAssetsPath + "/BelviNiaConfig.json";
      
        string text = ConfigUtil.ReadConfig(path);

        // Returning here also skips the three fixed AddComponent calls at the end, so none of them
        // is attached when the config is unreadable.
        if (text == null)
        {
            Debug.LogError("confing read error!");
            return;
        }
        SDKConfig = JsonMapper.ToObject(text);

       

        // Each top-level key of the config JSON is treated as a component type name, tried as
        // given, then under the BelviNia and BelviNia.TJIOS namespaces; an existing component is
        // kept rather than added twice.
        foreach ( string key in SDKConfig.Keys)
        {
            Type type = Type.GetType(key);
            if(type == null)
                type = Type.GetType("BelviNia."+key);
            if(type == null)
                type = Type.GetType("BelviNia.TJIOS."+key);
            Component obj = gameObject.GetComponent(type);
            if(obj == null)
            {
                gameObject.AddComponent(type);
            }else
            {
                // A component of this type is already present, so only its name is logged.
                Debug.Log(obj.name);
            }
            
        }

        // Unlike the config loop, these three are added without checking whether an instance
        // already exists.
        gameObject.AddComponent<ApplePay>();
        gameObject.AddComponent<LocalPush>();
        gameObject.AddComponent<TJWebView>();
       
    }

    public void PayIOS(string goodID, Action<string, bool> callBack)
    {
     
    }

    /// <summary>
    /// 恢复IOS内购订单
    /// Infos：不同类订单不有该方法
    /// </summary>
    public void RestorePay(Action<string, bool> callBack)
    {
      
    }


    /// <summary>
    /// 授权登陆
    /// </summary>
    public void AuthorizePlatform(Platform platform, Action<string, int, Dictionary<string, string>> callBack)
    {
        // Goes through the share singleton directly, so it does not depend on the share field or
        // hasShare.
        TJUmengShare.Instance.AuthorizePlatform(platform, callBack);
    }
    /// <summary>
    /// 删除授权登陆
    /// </summary>
    public void DeleteAuthorizePlatform(Platform platform, Action<string, int, Dictionary<string, string>> callBack)
    {
        TJUmengShare.Instance.DeleteAuthorizePlatform(platform, callBack);
    }
    /// <summary>
    /// 是否已授权
    /// </summary>
    public bool IsAuthorized(Platform platform)
    {
        return TJUmengShare.Instance.IsAuthorized(platform);
    }



    /// <summary>
    /// 删除全部的本地推送
    /// </summary>
    public void RemoveLocalNotification()
    {
        LocalPush.Instance.CancelLocalNotification();
    }

    /// <summary>
    /// 添加本地推送
    /// 时间 秒
    /// </summary>
    public void AddLocalNotification(int notifyTime, string message)
    {
        LocalPush.Instance.RegisterLocalNotification(notifyTime, message);
    }

    #endregion

    #region SDK方法(Unity主线程访问2)

    /// <summary>
    /// 初始Android需要初始化的外部SDK
    /// </summary>
    void Init()
    {
        try
        {
            ShowSDKData();
        }
        catch (Exception ex)
        {
            TJLogError("打印数据错误:" + ex.Message);
        }

        try
        {
            InitAnalyze();
        }
        catch (Exception ex)
        {
            TJLogError("统计初始化错误:" + ex.Message);
        }

        try
        {
            InitAdLocation();
        }
        catch (Exception ex)
        {
            TJLogError("地区屏蔽初始化错误:" + ex.Message);
        }

        try
        {
            InitShare();
        }
        catch (Exception ex)
        {
            TJLogError("分享初始化错误:" + ex.Message);
        }

        try
        {
            InitAds();
        }
        catch (Exception ex)
        {
			Debug.LogException (ex);
            TJLogError("广告初始化错误:" + ex.Message);
        }

        try
        {
            InitPay();
        }
        catch (Exception ex)
        {
            TJLogError("支付初始化错误:" + ex.Message);
        }
    }

    /// <summary>
    /// 打印SDK数据
    /// </summary>
    void ShowSDKData()
    {
        // Every public field of SDKData is printed as a display name from DataType.GetDataTypeName
        // followed by its value. GetFieldValue reads each value with a null target, so the fields
        // are read as statics.
        FieldInfo[] fieldInfos = typeof(SDKData).GetFields();

        string showContent = "\n#################### 以下是SDK信息 ####################\n";
        foreach (FieldInfo fieldInfo in fieldInfos)
        {
            showContent += string.Format("### {0}: {1}\n",
                DataType.GetDataTypeName(fieldInfo.Name), GetFieldValue(fieldInfo.Name));
        }
        showContent += "#################### 以上是SDK信息 ####################\n";
        TJLog(showContent);
    }

    /// <summary>
    /// Returns null when SDKData has no field with this name; the Init* methods use that null to
    /// decide whether a service is configured. A field that exists but holds null makes ToString
    /// throw, and Init's try/catch then catches it.
    /// </summary>
    string GetFieldValue(string valueName)
    {
        String value = null;
        if (typeof(SDKData).GetField(valueName) != null)
        {
            value = typeof(SDKData).GetField(valueName).GetValue(null).ToString();
        }
        return value;
    }

    /// <summary>
    /// Checks only that the field exists, not what it holds, so an existing field still counts as
    /// present even when its value is empty.
    /// </summary>
    bool HasFieldValue(string valueName)
    {
        return typeof(SDKData).GetField(valueName)!=null;
    }

    /// <summary>
    /// 初始统计相关
    /// </summary>
    void InitAnalyze()
    {
        string umengAppKey = GetFieldValue("UMENG_APPKEY");
        string tAppKey = GetFieldValue("TalkingDataKey");
        string reAppKey = GetFieldValue("ReyunKey");
        // Any one of the three keys is enough. Missing keys are passed as null in their fixed
        // array positions.
        if (umengAppKey != null || tAppKey != null || reAppKey != null)
        {
            analyze = new TJAnalyze();
            // The array is positional: the channel string comes first, followed by the three keys
            // in the order read above.
            analyze.Init(new string[] { 
            "oppo", // 策划确认统一使用Oppo
            umengAppKey, tAppKey, reAppKey });
            TJLog("初始化统计完成");
        }

        // Crash reporting starts regardless of whether any analytics key was found.
        BelviNia.Bugly.Bugly bugly = new BelviNia.Bugly.Bugly ();
        bugly.Init ("YOUR_BUGLY_APP_ID");
    }

    /// <summary>
    /// 初始分享相关
    /// </summary>
    void InitShare()
    {
        string umengAppKey = GetFieldValue("UMENG_APPKEY");
        string wxAppKey = GetFieldValue("WeixinKey");
        string wxAppSecret = GetFieldValue("WeixinSecret");
        string qqAppKey = GetFieldValue("QqKey");
        string qqAppSecret = GetFieldValue("QqSecret");
        string sinaAppKey = GetFieldValue("SinaKey");
        string sinaAppSecret = GetFieldValue("SinaSecret");
        sharePath = GetFieldValue("SharePath");
        // The share service needs the first key. The platform keys and secrets may be null and are
        // passed positionally in pairs for three platforms.
        if (umengAppKey != null)
        {
            share = new UMShareAndroid();
            share.Init(new string[] { umengAppKey, wxAppKey, wxAppSecret, qqAppKey, qqAppSecret, sinaAppKey, sinaAppSecret });
            TJLog("初始化分享完成");
        }



    }

    /// <summary>
    /// 初始广告相关
    /// </summary>
    void InitAds()
    {
        // Clearing first ensures the two providers added below land at indexes 0 and 1.
        adsList.Clear();
        //广点通
        AdsBase gdt = new GdtAds();
        string gdtAppId = GetFieldValue("GdtAppId");
        string gdtBannerId = GetFieldValue("GdtBannerKey");
        string gdtInsertId = GetFieldValue("GdtInsertKey");
        string gdtSplashId = GetFieldValue("GdtSplashKey");
        string gdtNativeId = GetFieldValue("GdtNativeKey");
        gdt.SetBannerPos(AdsBase.BannerPos.down, AdsBase.BannerWidth.wrap);
        // The array is positional: app id, then banner, insert, splash and native ids. Absent
        // fields are passed as null.
        gdt.Init(new string[] { gdtAppId, gdtBannerId, gdtInsertId, gdtSplashId, gdtNativeId });
        TJLog("广点通 广告初始化完成");
        // Index 0, which the rate branches treat as the first provider.
        adsList.Add(gdt);


        //唤醒
        try
        {
            if (HasFieldValue("AwakeTime"))
            {
                awakeHint = new AwakeAds();
                awakeHint.Init(GetFieldValue("AwakeTime"));
                TJLog("唤醒提示初始化完成");
            }
        }
        catch (Exception ex)
        {
            TJLogError("唤醒初始化错误:" + ex.Message);
        }

        // OPPO
        AdsBase oppo = new OppoAds();
        oppo.SetBannerPos(AdsBase.BannerPos.down, AdsBase.BannerWidth.wrap);
        oppo.Init(new string[] { "YOUR_OPPO_APP_ID", "YOUR_OPPO_AD_ID_1", "YOUR_OPPO_AD_ID_2", "YOUR_OPPO_AD_ID_3" });
        TJLog("Oppo 广告初始化完成");
        // Index 1, which the rate branches treat as the second provider.
        adsList.Add(oppo);

        TJMain.Instance.Init("YOUR_MINIAD_APP_ID", null);

        // If an Init call above throws, control leaves for Init's catch before the later providers
        // are added, and the list ends up shorter.
        Debug.Log(""+adsList[0]+"    "+adsList[1]);


    }

    /// <summary>
    /// 初始支付相关
    /// </summary>
    void InitPay()
    {
        // Created unconditionally with an empty argument array, so pay is non-null unless the
        // constructor or Init throws.
        pay = new OppoPay();
        pay.Init(new string[] {  });
        TJLog("Oppo 支付初始化完成");
    }

    void InitAdLocation()
    {
      
        // Region-based ad locking starts only when the TjAppKey field exists; its value is passed
        // as the only argument.
        if (HasFieldValue("TjAppKey"))
        {
            adLocation = new AdLocation();
            adLocation.Init(GetFieldValue("TjAppKey"));
            TJLog("地区屏蔽初始化完成");
        }
           
    }

    #endregion

    #region 统计访问API

    /// <summary>
    /// Logs every call, then forwards only when analytics was created. dict may be null.
    /// </summary>
    public void AnalyzeEvent(string event_name, Dictionary<string, string> dict = null)
    {
        TJLog("统计事件:" + event_name);
        if (analyze == null)
        {
            return;
        }
        analyze.Events(event_name, dict);
    }

    public void AnalyzeEventBegin(string event_name)
    {
        TJLog("统计事件开始:" + event_name);
        if (analyze == null)
        {
            return;
        }
        analyze.EventsBegin(event_name);
    }

    public void AnalyzeEventEnd(string event_name)
    {
        TJLog("统计事件结束:" + event_name);
        if (analyze == null)
        {
            return;
        }
        analyze.EventsEnd(event_name);
    }

    public void AnalyzePay(string price, string productDes, string productAmount = null)
    {
        TJLog("支付统计");
        if (analyze == null)
        {
            return;
        }
        analyze.Pay(price, productDes, productAmount);
    }

    public void AnalyzeEconomy(string itemName, string itemAmount, string itemTotalPrice)
    {
        TJLog("游戏货币交易");
        if (analyze == null)
        {
            return;
        }
        analyze.Economy(itemName, itemAmount, itemTotalPrice);
    }
    public void AnalyzeQuest(string questId, string questStatu, string questType)
    {
        TJLog("统计玩家任务、关卡数据");
        if (analyze == null)
        {
            return;
        }
        analyze.Quest(questId, questStatu, questType);
    }

    #endregion

    #region 广告访问API

    /// <summary>
    /// With one provider, every result goes to it. With two or more, the first matching substring
    /// decides, checked in the order Banner, Insert, Incent or Splash, Video, Native. For example,
    /// "SplashClose" goes to curIncentIndex. An index still at -1 makes the list indexer throw, and
    /// the empty catch swallows that exception.
    /// </summary>
    void OnADCallBack(string result)
    {
        TJLog("广告回调:" + result);
        if (adsList.Count == 1)
        {
            adsList[0].OnADCallBack(result);
        }
        else if (adsList.Count >= 2)
        {
            try
            {
                if (result.Contains("Banner"))
                {
                    adsList[curBannerIndex].OnADCallBack(result);
                }
                else if (result.Contains("Insert"))
                {
                    adsList[curInsertIndex].OnADCallBack(result);
                }
                else if (result.Contains("Incent") || result.Contains("Splash"))
                {
                    adsList[curIncentIndex].OnADCallBack(result);
                }
                else if (result.Contains("Video"))
                {
                    adsList[curVideoIndex].OnADCallBack(result);
                }
				else if (result.Contains ("Native")) 
				{
					adsList[curNativeIndex].OnADCallBack(result);
				}
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Finds the provider whose exact runtime type name equals TjapAds. When none is in the list,
    /// index is -1 and the message has no effect. "initSuccess" is tested before "initFail".
    /// </summary>
    public void OnRecieveLog(string logStr)
    {
        int index = adsList.FindIndex((AdsBase item) =>
        {
            return item.GetType().ToString() == typeof(TjapAds).ToString();
        });
        if (logStr.Contains("initSuccess"))
        {
            if (index >= 0)
            {
                adsList[index].InitSuccess();
            }
        }
        else if (logStr.Contains("initFail"))
        {
            if (index >= 0)
            {
                adsList[index].InitFail();
            }
        }

    }

    /// <summary>
    /// Index into adsList of the provider last shown for each kind; -1 means none yet. The Close
    /// methods and OnADCallBack use these indexes to reach the same provider.
    /// </summary>
    int curBannerIndex = -1;
    int curInsertIndex = -1;
    int curIncentIndex = -1;
    int curVideoIndex = -1;
    int curNativeIndex = -1;

    /// <summary>
    /// In the round-robin branches these hold a position inside the matching ready list, not a
    /// provider index, and -1 means the starting position has not been drawn yet. Some rate
    /// branches write a provider index (0 or 1) into them instead.
    /// </summary>
    int turnBannerIndex = -1;
    int turnInsertIndex = -1;
    int turnIncentIndex = -1;
    int turnVideoIndex = -1;
    int turnNativeIndex = -1;

    /// <summary>
    /// Provider indexes that reported ready, rebuilt by the IsXReady methods when there are two or
    /// more providers. The Show methods read them immediately after that check.
    /// </summary>
    List<int> bannerReadyList = new List<int>();
    List<int> insertReadyList = new List<int>();
    List<int> incentReadyList = new List<int>();

    /// <summary>
    /// Returns false when the list is empty. With two or more providers it also rebuilds
    /// bannerReadyList as a side effect, and ShowBanner depends on that.
    /// </summary>
    public bool IsBannerReady()
    {
        TJLog("判断 横幅 广告状态");
        if (adsList.Count == 1)
        {
            return adsList[0].IsBannerReady();
        }
        else if (adsList.Count >= 2)
        {
            bannerReadyList.Clear();
            for (int index = 0; index < adsList.Count; index++)
            {
                if (adsList[index].IsBannerReady())
                {
                    bannerReadyList.Add(index);
                }
            }
            return bannerReadyList.Count > 0;
        }
        return false;
    }

    public void ShowNative(Action<bool> act = null)
    {
        TJLog("展示 原生 广告");

        // There is no break, so every GdtAds entry is asked to show, and curNativeIndex ends on
        // the last one found.
        for (int index = 0; index < adsList.Count; index++)
        {
            if (adsList[index] is GdtAds)
            {
                curNativeIndex = index;
                adsList[index].ShowNative (act);
            }
        }

    }

    public void CloseNative()
    {
        TJLog("关闭 原生 广告");

        // A guard so that closing before any native show does nothing.
        if(curNativeIndex >= 0)
        {
            adsList [curNativeIndex].CloseNative ();
        }
    }

    public void ShowAwake(Action<bool> act = null)
    {
        TJLog("展示 唤醒 广告");

        // Asks each GdtAds entry to show; no index is recorded, so no close or callback routing
        // refers back to it.
        for (int index = 0; index < adsList.Count; index++)
        {
            if (adsList[index] is GdtAds)
            {
                adsList[index].ShowAwake (act);
            }
        }


    }

    public void RemoveAd()
    {
        TJLog("移除广告");

        for (int index = 0; index < adsList.Count; index++)
        {
            // The break limits removal to the first GdtAds entry.
            if (adsList[index] is GdtAds)
            {
                adsList[index].RemoveAd();
                break;
            }
        }
    }

    public void PayAndroid(string moneyAmount, string productName, string productDesc, Action<bool> payCallBack)
    {
        TJLog("Android 支付金额:" + moneyAmount + ",商品名称:" + productName + ",商品描述:" + productDesc);
        if (pay != null)
            pay.Pay(moneyAmount, productName, productDesc, payCallBack);
        else
            TJLog("支付未初始化");
    }
    /// <summary>
    /// Uses pay directly, so InitPay must have completed; the same holds for the two account
    /// methods below.
    /// </summary>
    void OnPayResult(string result)
    {
        TJLog("支付回调:" + result);
        pay.OnPayResult(result);
    }

    public void LoginPayAccount()
    {
        TJLog("登录");
        pay.OnLoginGame();
    }
    public void SwitchPayAccount()
    {

        TJLog("切换账号");
        pay.OnSwitchAccount();
    }

    public AdLocation.AdLocState GetAdLocState()
    {
        if (adLocation != null)
        {
            // The locking state is queried twice, once for the log and once for the return value.
            Debug.Log("1"+adLocation.GetAdLocState());
            return adLocation.GetAdLocState();
        }
        else
        {
            Debug.Log("2" );
            return AdLocation.AdLocState.UnUse;
        }
    }

    void OnADLocCallBack(string result)
    {
        if (adLocation != null)
        {
            // The result is forwarded first, so the state check below already sees the updated
            // state.
            adLocation.OnADLocCallBack(result);
        }
        if (TJSDK.Instance.GetAdLocState() == AdLocation.AdLocState.Open)
        {
            // A new LockAds is created and initialized on every callback that finds the state
            // Open; it is not stored anywhere.
            LockAds lockAds = new LockAds();
            lockAds.Init(new string[] { "YOUR_LOCK_AD_KEY" });
            TJLog("锁屏 广告初始化完成");
        }
    }

    public void SetAwakeTime(int time)
    {
        awakeHint.SetTime(time);
    }
    void OnAwakeResult(string result)
    {
        awakeHint.OnAwakeResult(result);
    }
    public void QuitGame()
    {
        TJLog("准备退出游戏");
        // The exit flow is delegated to pay when it exists. Because InitPay always assigns pay,
        // the tools fallback runs only when payment initialization threw.
        if (pay != null)
        {
            pay.OnExitGame ();
        }
        else
		{
			TJTools.Instance.QuitGame ();
		}
    }
    void OnDestroy()
    {
        TJLog("终结游戏");
        // Lets analytics record the session end when the singleton is destroyed.
        if (analyze != null)
        {
            analyze.QuitGame();
        }
    }

    #endregion

    #region API

    public void RateGame(RateApp.Channel channel)
    {
        RateApp.RateGame(channel);
    }

    public void Share(string title, string content, string imagePath, string url , Action<bool> shareCallBack = null, Action closeCallBack = null)
    {
        // Requires share, which exists only when the UMENG_APPKEY field is present.
        share.Share(title, content, imagePath, url, shareCallBack);
    }


    /// <param name="isSame">是否共享</param>
    public void Share(string title, string content, string imagePath, string url, bool isSame, Action<bool> act = null)
    {
        share.Share(title, content, imagePath, url, isSame, act);
    }

    /// <param name="platform">指定平台</param>
    public void Share(Platform platform, string title, string content, string imagePath, string url, Action<bool> act = null)
    {
        share.Share(platform, title, content, imagePath, url, act);
    }

    /// <param name="platform">指定平台</param>
    public void SetShare(Platform platform, string title, string content, string imagePath, string url)
    {
        share.SetShare(platform, title, content, imagePath, url);
    }

    void OnShareResult(string result)
    {
        share.OnShareResult(result);
    }

    #endregion

    #region GameCenter

    /// <summary>
    /// These wrappers call static methods and keep no state in this class.
    /// </summary>
    public void AuthenticateGameCenter(CallBackInfo cb = null)
    {
        TJGameCenter.AuthenticateGameCenter(cb);
    }

    public void LoadAchievements(Action<IAchievement[]> onDone = null)
    {
        TJGameCenter.LoadAchievements(onDone);
    }

    public void ReportProgress(string achievementId, double progress, Action<bool> onDone = null)
    {
        TJGameCenter.ReportProgress(achievementId, progress, onDone);
    }
    public void ShowAchievements()
    {
        TJGameCenter.ShowAchievements();
    }

    public void ReportScore(string leaderboardId, long score)
    {
        TJGameCenter.ReportScore(leaderboardId, score);
    }

    public void ShowLeaderboard()
    {
        TJGameCenter.ShowLeaderboard();
    }


    #endregion

    #region Android广告获取

    /// <summary>
    /// Example with providers [0,1] both ready and BannerRate -1: the first call draws a random
    /// position, say 1, and shows provider 1. The next call moves to position 2, wraps to 0, and
    /// shows provider 0. With BannerRate 0.3, tenths 0.4 to 1.0 (7 of 10) try provider 0 first and
    /// 0.1 to 0.3 (3 of 10) try provider 1 first. Each falls back to the other provider.
    /// </summary>
    public void ShowBanner(Action<bool> act = null, CallBackInfo cb = null)
    {
        TJLog("展示 横幅");

        // This call rebuilds bannerReadyList, which the round-robin branch then indexes.
        if (IsBannerReady())
        {
            if (adsList.Count == 1)
            {
                curBannerIndex = 0;
            }
            else if (BannerRate == -1)
            {
                if (turnBannerIndex == -1)
                {
                    turnBannerIndex = UnityEngine.Random.Range(0, bannerReadyList.Count);
                }
                else
                {
                    turnBannerIndex++;
                    // The wrap uses the current list length, so a cursor beyond a shrunken ready
                    // list restarts at position 0.
                    if (turnBannerIndex >= bannerReadyList.Count)
                    {
                        turnBannerIndex = 0;
                    }
                }
                curBannerIndex = bannerReadyList[turnBannerIndex];
            }
            else
            {
                var randomNum = UnityEngine.Random.Range(1, 11);
                if (randomNum / 10.0f > BannerRate)
                {
                    curBannerIndex = adsList[0].IsBannerReady() ? 0 : 1;
                }
                else
                {
                    curBannerIndex = adsList[1].IsBannerReady() ? 1 : 0;
                }
            }
            adsList[curBannerIndex].ShowBanner(act);
        }
        else
        {
            TJLogError("无可用横幅");
        }
    }
    public void CloseBanner()
    {
        TJLog("关闭 横幅");
        // Closes whichever provider showed the last banner; it does nothing before the first show.
        if (curBannerIndex >= 0)
        {
            adsList[curBannerIndex].CloseBanner();
        }
    }

    /// <summary>
    /// It rebuilds insertReadyList the same way IsBannerReady rebuilds its list, and the ShowInsert
    /// overloads index the result.
    /// </summary>
    public bool IsInsertReady()
    {
        TJLog("判断 插屏 广告状态");
        if (adsList.Count == 1)
        {
            return adsList[0].IsInsertReady();
        }
        else if (adsList.Count >= 2)
        {
            insertReadyList.Clear();
            for (int index = 0; index < adsList.Count; index++)
            {
                if (adsList[index].IsInsertReady())
                {
                    insertReadyList.Add(index);
                }
            }
            return insertReadyList.Count > 0;
        }
        return false;
    }

    /// <summary>
    /// Matches by exact runtime type name and uses the first match, so a subclass of the requested
    /// type is not found.
    /// </summary>
    public bool IsInsertReady(Type type)
    {
        TJLog("判断 插屏 广告状态");
        int index = adsList.FindIndex((AdsBase item) =>
        {
            return item.GetType().ToString() == type.ToString ();
        });
        if (index >= 0)
        {
            return adsList[index].IsInsertReady();
        }
        return false;
    }

    /// <summary>
    /// Round-robin mode opens the prompt scene with TipID 5 when nothing is ready. In rate mode,
    /// when nothing is ready no branch runs, so nothing is shown or logged.
    /// </summary>
    public void ShowInsert(Action<bool> act = null, CallBackInfo cb = null)
    {
        TJLog("展示 插屏");

        if (InsertRate == -1)
        {
            if (IsInsertReady())
            {
                if (adsList.Count == 1)
                {
                    if (adsList[0].IsInsertReady())
                    {
                        adsList[0].ShowInsert(act);
                    }
                }
                else if (adsList.Count >= 2)
                {
                    if (turnInsertIndex == -1)
                    {
                        turnInsertIndex = UnityEngine.Random.Range(0, insertReadyList.Count);
                    }
                    else
                    {
                        turnInsertIndex++;
                        if (turnInsertIndex >= insertReadyList.Count)
                        {
                            turnInsertIndex = 0;
                        }
                    }
                    curInsertIndex = insertReadyList[turnInsertIndex];
                    adsList[curInsertIndex].ShowInsert(act);
                }
            }
            else
            {
                PromptCtrl.TipID = 5;
                GameManager.Instance.OpenScene(GameManager.SceneName.Prompt);
                TJLogError("无可用插屏");
            }
        }
        else
        {
			if (IsInsertReady ())
			{
				if (adsList.Count == 1) 
				{
					if (adsList [0].IsInsertReady ()) 
					{
						adsList [0].ShowInsert (act);
					}
				} 
				else if (adsList.Count >= 2) 
				{
					// Range(1, 11) yields 1 to 10. With InsertRate 0.2, tenths above 0.2 (8 of 10)
					// prefer provider 0, and the rest prefer provider 1.
					var randomNum = UnityEngine.Random.Range (1, 11);
					if (randomNum / 10.0f > InsertRate) 
					{
						if (adsList [0].IsInsertReady ()) 
						{
							curInsertIndex = 0;
							adsList [0].ShowInsert (act);
						} 
						else if (adsList [1].IsInsertReady ()) 
						{
							curInsertIndex = 1;
							adsList [1].ShowInsert (act);
						} 
						else 
						{
							PromptCtrl.TipID = 5;
							GameManager.Instance.OpenScene (GameManager.SceneName.Prompt);
							TJLogError ("无可用插屏");
						}
					} 
					else 
					{
						if (adsList [1].IsInsertReady ()) 
						{
							curInsertIndex = 1;
							adsList [1].ShowInsert (act);
						}
						else if (adsList [0].IsInsertReady ())
						{
							curInsertIndex = 0;
							adsList [0].ShowInsert (act);
						}
						else 
						{
							PromptCtrl.TipID = 5;
							GameManager.Instance.OpenScene (GameManager.SceneName.Prompt);
							TJLogError ("无可用插屏");
						}
					}
				}
			}
        }
    }
     
    /// <summary>
    /// The selection follows the overload above, but failures are only logged and the prompt scene
    /// is never opened.
    /// </summary>
    public void ShowInsert(string str, Action<bool> act = null)
    {
        TJLog("展示 插屏");

        if (InsertRate == -1)
        {
            if (IsInsertReady())
            {
                if (adsList.Count == 1)
                {
                    if (adsList[0].IsInsertReady())
                    {
                        adsList[0].ShowInsert(act);
                    }
                }
                else if (adsList.Count >= 2)
                {
                    if (turnInsertIndex == -1)
                    {
                        turnInsertIndex = UnityEngine.Random.Range(0, insertReadyList.Count);
                    }
                    else
                    {
                        turnInsertIndex++;
                        if (turnInsertIndex >= insertReadyList.Count)
                        {
                            turnInsertIndex = 0;
                        }
                    }
                    curInsertIndex = insertReadyList[turnInsertIndex];
                    adsList[curInsertIndex].ShowInsert(act);
                }
            }
            else
            {
                TJLogError("无可用插屏");
            }
        }
        else
        {
            if (IsInsertReady())
            {
                if (adsList.Count == 1)
                {
                    if (adsList[0].IsInsertReady())
                    {
                        adsList[0].ShowInsert(act);
                    }
                }
                else if (adsList.Count >= 2)
                {
                    var randomNum = UnityEngine.Random.Range(1, 11);
                    if (randomNum / 10.0f > InsertRate)
                    {
                        // In this branch the chosen provider index is written to turnInsertIndex
                        // and then copied to curInsertIndex below.
                        if (adsList[0].IsInsertReady())
                        {
                            turnInsertIndex = 0;
                        }
                        else if(adsList[1].IsInsertReady())
                        {
                            turnInsertIndex = 1;
                        }else
                        {
                            TJLogError("无可用插屏");
                        }
                    }
                    else
                    {
                        if (adsList[1].IsInsertReady())
                        {
                            turnInsertIndex = 1;
                        }
                        else if (adsList[0].IsInsertReady())
                        {
                            turnInsertIndex = 0;
                        }
                    }
                    curInsertIndex = turnInsertIndex;
                    adsList[curInsertIndex].ShowInsert(act);
                }
            }
            else
            {
                TJLogError("无可用插屏");
            }
        }
    }

    /// <summary>
    /// The type lookup runs twice: once inside IsInsertReady(type) and once here to record
    /// curInsertIndex for callback routing.
    /// </summary>
    public void ShowInsert(Type type, Action<bool> act = null)
    {
        TJLog("展示 插屏");

        if(IsInsertReady(type))
        {
            curInsertIndex = adsList.FindIndex((AdsBase item) =>
                {
                    return item.GetType().ToString() == type.ToString ();
                });
            adsList[curInsertIndex].ShowInsert(act);
        }else
        {
            TJLogError("无可用插屏");
        }
    }

    /// <summary>
    /// It rebuilds incentReadyList; ShowIncent then indexes that list by position.
    /// </summary>
    public bool IsIncentReady()
    {
        
        TJLog("判断 激励 视频广告状态");
        if (adsList.Count == 1)
        {
            Debug.Log("9");
            return adsList[0].IsIncentReady();
        }
        else if (adsList.Count >= 2)
        {
            Debug.Log("10");
            incentReadyList.Clear();
            for (int index = 0; index < adsList.Count; index++)
            {
                if (adsList[index].IsIncentReady())
                {
                    incentReadyList.Add(index);
                }
            }
            Debug.Log(incentReadyList.Count);
            return incentReadyList.Count > 0;
        }
        return false;
    }

    /// <summary>
    /// SplashRate, not a separate incentive rate, chooses between round-robin and rate mode. In
    /// rate mode the branch depends on how many providers are ready. When one is ready it is shown
    /// regardless of the rate. When two are ready, the random tenth picks provider 0 or 1 without
    /// falling back to the other.
    /// </summary>
    public void ShowIncent(Action<bool> act = null, CallBackInfo cb = null)
    {
        TJLog("展示 激励 视频");
        if (SplashRate == -1)
        {
            Debug.Log("1");
            if (IsIncentReady())
            {
                Debug.Log("2");
                if (adsList.Count == 1)
                {
                    Debug.Log("5");
                    if (adsList[0].IsIncentReady())
                    {
                        adsList[0].ShowIncent(act);
                    }
                }
                else if (adsList.Count >= 2)
                {
                    Debug.Log("6");
                    if (turnIncentIndex == -1)
                    {
                        turnIncentIndex = UnityEngine.Random.Range(0, incentReadyList.Count);
                    }
                    else
                    {
                        turnIncentIndex++;
                        if (turnIncentIndex >= incentReadyList.Count)
                        {
                            turnIncentIndex = 0;
                        }
                    }
                    curIncentIndex = incentReadyList[turnIncentIndex];
                    adsList[curIncentIndex].ShowIncent(act);
                }
            }
            else
            {
                PromptCtrl.TipID = 5;
                GameManager.Instance.OpenScene(GameManager.SceneName.Prompt);
                TJLogError("无可用激励广告");
            }
        }
        else
        {
            Debug.Log("3");
            if (IsIncentReady())
            {
                Debug.Log("4");
                // Here the count of ready providers decides the branch, not the list size used in
                // round-robin mode.
                if (incentReadyList.Count == 1)
                {
                    Debug.Log("7");
                    if (adsList[incentReadyList[0]].IsIncentReady())
                    {
                        adsList[incentReadyList[0]].ShowIncent(act);
                    }
                }
                else if (incentReadyList.Count >= 2)
                {
                    Debug.Log("8");
                    Debug.Log ("list0"+adsList [0] + "  list1"+adsList[1]);
                    var randomNum = UnityEngine.Random.Range(1, 11);
                    Debug.Log("随机数为 ： "+ randomNum);
                    if (randomNum / 10.0f > SplashRate)
                    {
                         Debug.Log("播gdt广告"+randomNum / 10.0f+"    "+SplashRate);
                        if (adsList[0].IsIncentReady())
                        {
                            turnIncentIndex = 0;
                        }
                        else
                        {

                            PromptCtrl.TipID = 5;
                            GameManager.Instance.OpenScene(GameManager.SceneName.Prompt);
                            TJLogError("无可用激励广告");
                        }
                    }
                    else
                    {
                        Debug.Log("播渠道广告" + randomNum / 10.0f + "    " + SplashRate);
                        if (adsList[1].IsIncentReady())
                        {
                            turnIncentIndex = 1;
                        }
                        else
                        {
                            PromptCtrl.TipID = 5;
                            GameManager.Instance.OpenScene(GameManager.SceneName.Prompt);
                            TJLogError("无可用激励广告");
                        }

                    }
                    // With both providers ready the ready list is [0,1], so the position set above
                    // equals the provider index.
                    curIncentIndex = incentReadyList[turnIncentIndex];
                    adsList[curIncentIndex].ShowIncent(act);
                }
            }
            else
            {
                PromptCtrl.TipID = 5;
                GameManager.Instance.OpenScene(GameManager.SceneName.Prompt);
                TJLogError("无可用激励广告");
            }
        }
    }

    #endregion

    #region IOSSDK

    /// <summary>
    /// Delegates to PayAndroid with the first four arguments.
    /// </summary>
    public void Pay(string moneyAmount, string productName, string productDesc, Action<bool> payCallBack = null, string goodID = null, Action<string, bool> callBack = null)
    {

        PayAndroid(moneyAmount, productName, productDesc, payCallBack);
    }

    #endregion

    #region 通用方法

    /// <summary>
    /// Android的UI主线程运行方法
    /// </summary>
    /// <param name="target"></param>
    public static void runOnAndroidUiThread(System.Action target)
    {
        // Fetches the current activity through the player's Java class and posts target, wrapped
        // as a runnable, to runOnUiThread. The using blocks release both Java references, and
        // target runs later on the Android UI thread rather than the Unity main thread.
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jo.Call("runOnUiThread", new AndroidJavaRunnable(target));
            }
        }
    }
    #endregion

}
