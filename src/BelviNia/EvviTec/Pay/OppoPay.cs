/*
 * Runs OPPO payment, login, account switching and exit through the Java plugin. Pay keeps the
 * caller's callback and starts the payment. The plugin's result reaches OnPayResult, which reports
 * true only for exactly "success"; for example, "cancel" gives false.
 */
using System;
using UnityEngine;

namespace BelviNia.EvviTec.Pay
{
    /// <summary>
    /// OPPO支付，经Java插件
    /// </summary>
    public class OppoPay : PayBase
    {
        AndroidJavaObject javaObject;
        /// <summary>
        /// Only the latest Pay callback is held, and it is not cleared after a result, so a
        /// repeated result calls it again.
        /// </summary>
        Action<bool> payCallBack;

        public override void Init(string[] keys)
        {
            javaObject = new AndroidJavaObject("com.belvinia.evvitec.pay.OppoPay");
            javaObject.Call("init", keys);
        }

        public override void Pay(string moneyAmount, string productName, string productDesc, Action<bool> payCallBack)
        {
            this.payCallBack = payCallBack;
            javaObject.Call("pay", moneyAmount, productName, productDesc);
        }

        /// <summary>
        /// success为支付成功，其它为失败
        /// </summary>
        public override void OnPayResult(string result)
        {
            if (payCallBack != null)
            {
                payCallBack(result == "success");
            }
        }

        public override void OnLoginGame()
        {
            javaObject.Call("login");
        }

        public override void OnSwitchAccount()
        {
            javaObject.Call("switchAccount");
        }

        /// <summary>
        /// OPPO的退出，Java端结束游戏
        /// </summary>
        public override void OnExitGame()
        {
            javaObject.Call("exitGame");
        }
    }
}
