/*
 * Keeps one static instance per component type T, set by whichever T woke last. When none is held,
 * Instance adds a T to a new GameObject named after T and relies on AddComponent running Awake at
 * once to fill the field. Subclasses that override Awake must call base.Awake.
 */
using UnityEngine;

namespace BelviNia.Tools
{
    /// <summary>
    /// 单例组件基类：Instance为最后Awake的组件，没有则新建同名GameObject挂上
    /// </summary>
    public class TJSingleton<T> : MonoBehaviour where T : MonoBehaviour
    {
        static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    new GameObject(typeof(T).Name).AddComponent<T>();
                }
                return instance;
            }
        }

        protected virtual void Awake()
        {
            instance = this as T;
        }

        protected static void TJLog(string message)
        {
            Debug.Log(typeof(T).Name + ":" + message);
        }

        protected static void TJLogError(string message)
        {
            Debug.LogError(typeof(T).Name + ":" + message);
        }
    }
}
