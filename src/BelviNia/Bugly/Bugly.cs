/*
 * Starts crash reporting by passing the app id to the Java plugin's init; nothing is kept
 * afterwards.
 */
using UnityEngine;

namespace BelviNia.Bugly
{
    /// <summary>
    /// 崩溃上报
    /// </summary>
    public class Bugly
    {
        public void Init(string appId)
        {
            new AndroidJavaObject("com.belvinia.bugly.Bugly").Call("init", appId);
        }
    }
}
