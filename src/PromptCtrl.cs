using UnityEngine;

/// <summary>
/// 提示场景
/// </summary>
public class PromptCtrl : MonoBehaviour
{
    /// <summary>
    /// 提示场景显示的提示编号
    /// </summary>
    public static int TipID;
}
