/*
 * Runs Umeng sharing through the Java plugin. Init creates the Java object with positional keys,
 * and each Share overload stores the callback and starts a share. The plugin's result reaches
 * OnShareResult, which passes true only for exactly "success" to the last stored callback.
 */
using System;
using UnityEngine;

namespace BelviNia.EvviTec.UmShare
{
    /// <summary>
    /// 友盟分享，经Java插件
    /// </summary>
    public class UMShareAndroid
    {
        AndroidJavaObject javaObject;
        /// <summary>
        /// Only one callback is held; each Share replaces it, and it is kept after a result.
        /// </summary>
        Action<bool> shareCallBack;

        /// <summary>
        /// 按位置: 友盟, 微信key, 微信secret, QQ key, QQ secret, 新浪key, 新浪secret
        /// </summary>
        public void Init(string[] keys)
        {
            javaObject = new AndroidJavaObject("com.belvinia.evvitec.umshare.UMShareAndroid");
            // keys becomes the params array, so Java receives each key as a separate argument.
            javaObject.Call("init", keys);
        }

        public void Share(string title, string content, string imagePath, string url, Action<bool> act)
        {
            shareCallBack = act;
            javaObject.Call("share", title, content, imagePath, url);
        }

        public void Share(string title, string content, string imagePath, string url, bool isSame, Action<bool> act)
        {
            shareCallBack = act;
            javaObject.Call("share", title, content, imagePath, url, isSame);
        }

        public void Share(Platform platform, string title, string content, string imagePath, string url, Action<bool> act)
        {
            shareCallBack = act;
            // Targets one platform through "shareTo", with its name first, such as "Weixin"; the
            // other overloads call "share" without a platform.
            javaObject.Call("shareTo", platform.ToString(), title, content, imagePath, url);
        }

        public void SetShare(Platform platform, string title, string content, string imagePath, string url)
        {
            // Leaves shareCallBack untouched, so a later result still goes to the previous share's
            // callback.
            javaObject.Call("setShare", platform.ToString(), title, content, imagePath, url);
        }

        /// <summary>
        /// success为分享成功，其它为失败
        /// </summary>
        public void OnShareResult(string result)
        {
            Debug.Log("UMShareAndroid:分享回调:" + result);
            if (shareCallBack != null)
            {
                shareCallBack(result == "success");
            }
        }
    }
}
