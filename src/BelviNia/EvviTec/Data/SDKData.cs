namespace BelviNia.EvviTec.Data
{
    /// <summary>
    /// Every member is const, so its value is copied into each assembly that uses it when that
    /// assembly is compiled; after changing a value, rebuild every assembly that reads it, not just
    /// this one. AwakeTime holds minutes as text, so it must be parsed to a number before use, e.g.
    /// "10" gives a ten-minute timer.
    /// </summary>
    public static class SDKData
    {
        /// <summary>
        /// 渠道id
        /// </summary>
        public const string ChannelId = "oppo";
        public const string TjAppKey = "YOUR_APP_KEY";
        /// <summary>
        /// 热云appkey
        /// </summary>
        public const string ReyunKey = "YOUR_REYUN_APP_KEY";
        /// <summary>
        /// 友盟appkey
        /// </summary>
        public const string UMENG_APPKEY = "YOUR_UMENG_APP_KEY";
        /// <summary>
        /// Talking  通道
        /// </summary>
        public const string TalkingDataKey = "YOUR_TALKINGDATA_APP_ID";
        /// <summary>
        /// 腾讯appid
        /// </summary>
        public const string GdtAppId = "YOUR_GDT_APP_ID";
        /// <summary>
        /// 腾讯banner广告posid
        /// </summary>
        public const string GdtBannerKey = "YOUR_GDT_BANNER_POS_ID";
        /// <summary>
        /// 腾讯插屏广告posid
        /// </summary>
        public const string GdtInsertKey = "YOUR_GDT_INTERSTITIAL_POS_ID";
        /// <summary>
        /// 腾讯开屏广告posid
        /// </summary>
        public const string GdtSplashKey = "YOUR_GDT_SPLASH_POS_ID";

        /// <summary>
        /// 计时器多久弹出点击求，单位分钟(道具点击后计算)
        /// </summary>
        public const string AwakeTime = "10";
        /// <summary>
        /// 分享链接
        /// </summary>
        public const string SharePath = "http://wap.game.oppomobile.com/game/index/gameId/YOUR_GAME_ID/sourceCode/2001/clickIndex/2";
        /// <summary>
        /// dtsea
        /// </summary>
        public const string DtseaSlotId = "YOUR_DTSEA_SLOT_ID";
        /// <summary>
        /// oppoAppId
        /// </summary>
        public const string OppoAppId = "YOUR_OPPO_APP_ID";
        /// <summary>
        /// oppo banner广告
        /// </summary>
        public const string OppoBannerKey = "YOUR_OPPO_BANNER_POS_ID";
        /// <summary>
        /// oppo插屏广告
        /// </summary>
        public const string OppoInsertKey = "YOUR_OPPO_INTERSTITIAL_POS_ID";
        /// <summary>
        /// oppo开屏广告
        /// </summary>
        public const string OppoSplashKey = "YOUR_OPPO_SPLASH_POS_ID";
        /// <summary>
        /// bugly的key
        /// </summary>
        public const string BuglyAppID = "YOUR_BUGLY_APP_ID";

    }

}
