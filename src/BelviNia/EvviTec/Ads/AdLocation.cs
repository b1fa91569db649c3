/*
 * Holds the regional ad switch. Init sets it to Close and asks the Java plugin, whose reply
 * reaches OnADLocCallBack; only the exact text "Open" opens it, so "Unknown" gives Close.
 */
using UnityEngine;

namespace BelviNia.EvviTec.Ads
{
    /// <summary>
    /// 地区屏蔽，未回调前为Close
    /// </summary>
    public class AdLocation
    {
        public enum AdLocState
        {
            UnUse,
            Open,
            Close,
        }

        /// <summary>
        /// Before Init this is UnUse, the enum's default value.
        /// </summary>
        AdLocState state;

        public void Init(string appKey)
        {
            state = AdLocState.Close;
            new AndroidJavaObject("com.belvinia.evvitec.ads.AdLocation").Call("init", appKey);
        }

        public void OnADLocCallBack(string result)
        {
            Debug.Log("AdLocation:地区回调:" + result);
            state = result == "Open" ? AdLocState.Open : AdLocState.Close;
        }

        public AdLocState GetAdLocState()
        {
            return state;
        }
    }
}
