/*
 * Starts the mini-ad SDK in one synchronous step. The Java init's boolean return is logged and
 * handed to the callback before Init returns, and the Java object is not kept.
 */
using System;
using UnityEngine;
using BelviNia.Tools;

namespace BelviNia.EvviTec.TJMiniAd
{
    /// <summary>
    /// 小广告SDK
    /// </summary>
    public class TJMain : TJSingleton<TJMain>
    {
        /// <summary>
        /// 启动小广告SDK，其结果交给callBack
        /// </summary>
        public void Init(string appId, Action<bool> callBack)
        {
            bool success = new AndroidJavaObject("com.belvinia.evvitec.tjminiad.TJMain").Call<bool>("init", appId);
            TJLog("小广告初始化:" + success);
            if (callBack != null)
            {
                callBack(success);
            }
        }
    }
}
