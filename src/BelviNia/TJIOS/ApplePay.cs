using UnityEngine;

namespace BelviNia.TJIOS
{
    /// <summary>
    /// 苹果内购组件，本版本只走OPPO支付
    /// </summary>
    public class ApplePay : MonoBehaviour
    {
    }
}
