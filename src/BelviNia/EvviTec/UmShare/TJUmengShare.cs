/*
 * Handles Umeng authorization. The authorize and delete calls store the callback and ask Java,
 * whose JSON reply arrives at OnAuthResult; it parses the reply and calls the stored callback with
 * platform, code and data. The Java object is made in Awake, so the component must have woken
 * before any call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using BelviNia.Tools;

namespace BelviNia.EvviTec.UmShare
{
    /// <summary>
    /// 友盟授权登陆，由配置挂在TJSDK上，Java端的回调发到OnAuthResult
    /// </summary>
    public class TJUmengShare : TJSingleton<TJUmengShare>
    {
        AndroidJavaObject javaObject;
        /// <summary>
        /// Authorize and delete share this one callback and overwrite each other, so a reply goes
        /// to whichever was requested last, and the callback stays set after use.
        /// </summary>
        Action<string, int, Dictionary<string, string>> authCallBack;

        protected override void Awake()
        {
            base.Awake();
            javaObject = new AndroidJavaObject("com.belvinia.evvitec.umshare.TJUmengShare");
        }

        public void AuthorizePlatform(Platform platform, Action<string, int, Dictionary<string, string>> callBack)
        {
            authCallBack = callBack;
            javaObject.Call("authorize", platform.ToString());
        }

        public void DeleteAuthorizePlatform(Platform platform, Action<string, int, Dictionary<string, string>> callBack)
        {
            authCallBack = callBack;
            javaObject.Call("deleteAuthorize", platform.ToString());
        }

        public bool IsAuthorized(Platform platform)
        {
            return javaObject.Call<bool>("isAuthorized", platform.ToString());
        }

        /// <summary>
        /// {"platform": "QQ", "code": 200, "data": {"uid": "…"}}
        /// </summary>
        void OnAuthResult(string result)
        {
            TJLog("授权回调:" + result);
            // Text that is not JSON throws here, and the callback is not called.
            JsonData json = JsonMapper.ToObject(result);
            Dictionary<string, string> data = new Dictionary<string, string>();
            // Without "data" the dictionary is empty, never null; for example,
            // {"platform":"QQ","code":500} gives code 500 and no entries.
            if (json.Keys.Contains("data"))
            {
                foreach (string key in json["data"].Keys)
                {
                    data[key] = json["data"][key].ToString();
                }
            }
            if (authCallBack != null)
            {
                authCallBack((string)json["platform"], (int)json["code"], data);
            }
        }
    }
}
