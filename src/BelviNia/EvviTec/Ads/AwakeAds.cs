/*
 * Runs the idle timer for the wake ad. Init parses the minutes and starts the Java timer, SetTime
 * resets the minutes, and a "timeUp" result shows the wake ad through TJSDK.Instance.
 */
using UnityEngine;

namespace BelviNia.EvviTec.Ads
{
    /// <summary>
    /// 唤醒计时器，时间到展示唤醒广告
    /// </summary>
    public class AwakeAds
    {
        AndroidJavaObject javaObject;

        /// <summary>
        /// 分钟数为文本，不是数字时抛出异常
        /// </summary>
        public void Init(string minutesText)
        {
            int minutes = int.Parse(minutesText);
            // Parsing happens first, so bad text leaves the Java object unset.
            javaObject = new AndroidJavaObject("com.belvinia.evvitec.ads.AwakeAds");
            javaObject.Call("init", minutes);
        }

        public void SetTime(int minutes)
        {
            javaObject.Call("setTime", minutes);
        }

        public void OnAwakeResult(string result)
        {
            Debug.Log("AwakeAds:唤醒回调:" + result);
            if (result == "timeUp")
            {
                TJSDK.Instance.ShowAwake();
            }
        }
    }
}
