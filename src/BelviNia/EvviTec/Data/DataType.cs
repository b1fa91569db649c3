/*
 * Maps field names to readable labels. Lookups are case-sensitive, so an unlisted or differently
 * cased name, such as "channelId", is shown as given.
 */
using System.Collections.Generic;

namespace BelviNia.EvviTec.Data
{
    public static class DataType
    {
        /// <summary>
        /// SDKData各字段的说明，与其summary一致
        /// </summary>
        static Dictionary<string, string> names = new Dictionary<string, string>
        {
            { "ChannelId", "渠道id" },
            { "ReyunKey", "热云appkey" },
            { "UMENG_APPKEY", "友盟appkey" },
            { "TalkingDataKey", "Talking  通道" },
            { "GdtAppId", "腾讯appid" },
            { "GdtBannerKey", "腾讯banner广告posid" },
            { "GdtInsertKey", "腾讯插屏广告posid" },
            { "GdtSplashKey", "腾讯开屏广告posid" },
            { "AwakeTime", "计时器多久弹出点击求，单位分钟(道具点击后计算)" },
            { "SharePath", "分享链接" },
            { "DtseaSlotId", "dtsea" },
            { "OppoAppId", "oppoAppId" },
            { "OppoBannerKey", "oppo banner广告" },
            { "OppoInsertKey", "oppo插屏广告" },
            { "OppoSplashKey", "oppo开屏广告" },
            { "BuglyAppID", "bugly的key" },
        };

        /// <summary>
        /// 字段的说明，没有说明的字段显示其名字
        /// </summary>
        public static string GetDataTypeName(string fieldName)
        {
            string name;
            // TryGetValue leaves name null on a miss, hence the fallback to fieldName; a null
            // fieldName throws ArgumentNullException.
            return names.TryGetValue(fieldName, out name) ? name : fieldName;
        }
    }
}
