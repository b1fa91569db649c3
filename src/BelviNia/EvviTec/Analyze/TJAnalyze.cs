/*
 * Forwards each analytics call unchanged to the Java class com.belvinia.evvitec.analyze.TJAnalyze,
 * under a lower camel case method name. Init must come first, because it creates the Java object
 * that the other calls use.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

namespace BelviNia.EvviTec.Analyze
{
    /// <summary>
    /// 统计，经Java插件上报
    /// </summary>
    public class TJAnalyze : AnalyzeBase
    {
        AndroidJavaObject javaObject;

        public override void Init(string[] keys)
        {
            javaObject = new AndroidJavaObject("com.belvinia.evvitec.analyze.TJAnalyze");
            // A string[] converts to object[], so keys becomes the params array, and Java gets
            // each key as a separate argument.
            javaObject.Call("init", keys);
        }

        public override void Events(string eventName, Dictionary<string, string> dict)
        {
            // This is the only converted value: LitJson turns the dictionary into a JSON object
            // string, for example {"level":"3"}. A null dictionary passes null rather than "{}".
            javaObject.Call("events", eventName, dict == null ? null : JsonMapper.ToJson(dict));
        }

        public override void EventsBegin(string eventName)
        {
            javaObject.Call("eventsBegin", eventName);
        }

        public override void EventsEnd(string eventName)
        {
            javaObject.Call("eventsEnd", eventName);
        }

        public override void Pay(string price, string productDes, string productAmount)
        {
            javaObject.Call("pay", price, productDes, productAmount);
        }

        public override void Economy(string itemName, string itemAmount, string itemTotalPrice)
        {
            javaObject.Call("economy", itemName, itemAmount, itemTotalPrice);
        }

        public override void Quest(string questId, string questStatu, string questType)
        {
            javaObject.Call("quest", questId, questStatu, questType);
        }

        public override void QuitGame()
        {
            javaObject.Call("quitGame");
        }
    }
}
