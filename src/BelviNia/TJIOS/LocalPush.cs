/*
 * Schedules and cancels local notifications through the Java plugin, forwarding each call's
 * arguments unchanged. The Java object is made in Awake, so calls must reach a component that has
 * woken, such as the one Instance returns.
 */
using UnityEngine;
using BelviNia.Tools;

namespace BelviNia.TJIOS
{
    /// <summary>
    /// 本地推送，经Java插件
    /// </summary>
    public class LocalPush : TJSingleton<LocalPush>
    {
        AndroidJavaObject javaObject;

        protected override void Awake()
        {
            base.Awake();
            javaObject = new AndroidJavaObject("com.belvinia.tjios.LocalPush");
        }

        /// <summary>
        /// seconds秒后推送message
        /// </summary>
        public void RegisterLocalNotification(int seconds, string message)
        {
            javaObject.Call("registerLocalNotification", seconds, message);
        }

        /// <summary>
        /// 取消全部本地推送
        /// </summary>
        public void CancelLocalNotification()
        {
            javaObject.Call("cancelLocalNotification");
        }
    }
}
