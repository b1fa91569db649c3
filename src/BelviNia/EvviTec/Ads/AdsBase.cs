/*
 * Drives one ad network's Java plugin, picked by the subclass name, and turns its string events
 * into one-shot callbacks. Each Show method stores the caller's callback under its ad kind and
 * asks Java to show. Java's later events reach OnADCallBack, which finds the kind, maps Splash
 * onto Incent, and runs and removes the callback on the final event. Init must run before any call
 * that talks to Java.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BelviNia.EvviTec.Ads
{
    /// <summary>
    /// 广告基类，各广告网络只在Java插件上不同(com.belvinia.evvitec.ads.类名)
    /// </summary>
    public abstract class AdsBase
    {
        public enum BannerPos
        {
            down,
        }

        public enum BannerWidth
        {
            wrap,
        }

        /// <summary>
        /// 回调中的广告类型，开屏与激励共用回调
        /// </summary>
        static readonly string[] adKinds = { "Banner", "Insert", "Incent", "Splash", "Video", "Native", "Awake" };

        AndroidJavaObject javaObject;
        BannerPos bannerPos;
        BannerWidth bannerWidth;
        /// <summary>
        /// Holds one pending callback per kind. Showing the same kind again before its final event
        /// replaces the earlier callback, which then never runs.
        /// </summary>
        Dictionary<string, Action<bool>> acts = new Dictionary<string, Action<bool>>();

        public void SetBannerPos(BannerPos pos, BannerWidth width)
        {
            bannerPos = pos;
            bannerWidth = width;
        }

        public void Init(string[] keys)
        {
            javaObject = new AndroidJavaObject("com.belvinia.evvitec.ads." + GetType().Name);
            // Because string[] converts to object[], keys becomes the params array itself, so Java
            // receives each key as its own argument.
            javaObject.Call("init", keys);
        }

        public bool IsBannerReady()
        {
            return javaObject.Call<bool>("isBannerReady");
        }

        public bool IsInsertReady()
        {
            return javaObject.Call<bool>("isInsertReady");
        }

        public bool IsIncentReady()
        {
            return javaObject.Call<bool>("isIncentReady");
        }

        public void ShowBanner(Action<bool> act)
        {
            acts["Banner"] = act;
            javaObject.Call("showBanner", bannerPos.ToString(), bannerWidth.ToString());
        }

        public void CloseBanner()
        {
            javaObject.Call("closeBanner");
        }

        public void ShowInsert(Action<bool> act)
        {
            acts["Insert"] = act;
            javaObject.Call("showInsert");
        }

        public void ShowIncent(Action<bool> act)
        {
            acts["Incent"] = act;
            javaObject.Call("showIncent");
        }

        public void ShowNative(Action<bool> act)
        {
            acts["Native"] = act;
            javaObject.Call("showNative");
        }

        public void CloseNative()
        {
            javaObject.Call("closeNative");
        }

        public void ShowAwake(Action<bool> act)
        {
            acts["Awake"] = act;
            javaObject.Call("showAwake");
        }

        public void RemoveAd()
        {
            javaObject.Call("removeAd");
        }

        /// <summary>
        /// 以Complete、Close结尾回调true，以Fail结尾回调false，每次展示一次；其它事件只打印
        /// </summary>
        public void OnADCallBack(string result)
        {
            Debug.Log(GetType().Name + ":广告回调:" + result);
            string kind = Array.Find(adKinds, (string item) => result.Contains(item));
            if (kind == "Splash")
            {
                // No Show method stores a "Splash" callback, so splash events settle the pending
                // rewarded callback; for example, "SplashFail" calls the Incent callback with
                // false.
                kind = "Incent";
            }
            bool success = result.EndsWith("Complete") || result.EndsWith("Close");
            // Intermediate events such as "InsertShow", and final events with nothing pending such
            // as a second "InsertClose", return here and leave the dictionary unchanged.
            if (kind == null || !acts.ContainsKey(kind) || !(success || result.EndsWith("Fail")))
            {
                return;
            }
            Action<bool> act = acts[kind];
            // The callback is removed before it is called, so a repeated final event is ignored,
            // and the callback can show the same kind again without its new callback being
            // dropped.
            acts.Remove(kind);
            if (act != null)
            {
                act(success);
            }
        }

        public void InitSuccess()
        {
            Debug.Log(GetType().Name + ":广告初始化成功");
        }

        public void InitFail()
        {
            Debug.LogError(GetType().Name + ":广告初始化失败");
        }
    }
}
