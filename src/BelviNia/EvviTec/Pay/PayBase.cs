/*
 * Declares the flow every payment channel implements: Init with keys, Pay with a result callback,
 * OnPayResult for the native answer, and login, account switch and exit hooks.
 */
using System;

namespace BelviNia.EvviTec.Pay
{
    /// <summary>
    /// 支付基类
    /// </summary>
    public abstract class PayBase
    {
        public abstract void Init(string[] keys);
        public abstract void Pay(string moneyAmount, string productName, string productDesc, Action<bool> payCallBack);
        public abstract void OnPayResult(string result);
        public abstract void OnLoginGame();
        public abstract void OnSwitchAccount();
        public abstract void OnExitGame();
    }
}
