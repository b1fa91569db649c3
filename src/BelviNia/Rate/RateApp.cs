using UnityEngine;

namespace BelviNia.Rate
{
    /// <summary>
    /// 评分
    /// </summary>
    public static class RateApp
    {
        public enum Channel
        {
            appstore,
        }

        const string AppStoreId = "YOUR_APP_STORE_ID";

        /// <summary>
        /// 打开该渠道的评论页
        /// </summary>
        public static void RateGame(Channel channel)
        {
            // Any other channel does nothing.
            if (channel == Channel.appstore)
            {
                // AppStoreId goes into the review link as written.
                Application.OpenURL("itms-apps://itunes.apple.com/app/id" + AppStoreId + "?action=write-review");
            }
        }
    }
}
