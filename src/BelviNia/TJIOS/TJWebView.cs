using UnityEngine;

namespace BelviNia.TJIOS
{
    /// <summary>
    /// 网页组件
    /// </summary>
    public class TJWebView : MonoBehaviour
    {
    }
}
