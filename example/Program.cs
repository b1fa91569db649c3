/*
 * Drives TJSDK outside Unity: adding the component runs its Awake, and destroying the object runs
 * its OnDestroy.
 */
using UnityEngine;

/// <summary>
/// 做Unity的那部分：建TJSDK对象，挂上TJSDK(Awake)，最后销毁(OnDestroy)
/// </summary>
class Program
{
    static void Main()
    {
        GameObject gameObject = new GameObject("TJSDK");
        gameObject.AddComponent<TJSDK>();
        Object.Destroy(gameObject);
    }
}
