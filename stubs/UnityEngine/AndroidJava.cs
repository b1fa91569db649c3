// 设备Java端的替身: AndroidJavaObject、AndroidJavaClass、AndroidJavaRunnable。
// 每次调用写出并记下 <类>.<方法>(<参数>)；有返回值的调用从 answers 表取值，没有则返回默认值。
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    public class AndroidJavaObject : IDisposable
    {
        /// <summary>
        /// 按顺序记下的调用
        /// </summary>
        public static List<string> calls = new List<string>();

        /// <summary>
        /// 有返回值的调用的回答，键为 <类>.<方法>
        /// </summary>
        public static Dictionary<string, object> answers = new Dictionary<string, object>();

        string className;

        public AndroidJavaObject(string className, params object[] args)
        {
            this.className = className;
        }

        public void Call(string methodName, params object[] args)
        {
            Call<object>(methodName, args);
        }

        /// <summary>
        /// Unlike Unity, nothing reaches Java: the call is only recorded and logged, and the return
        /// comes from answers or a default.
        /// </summary>
        public T Call<T>(string methodName, params object[] args)
        {
            string call = className + "." + methodName + "(" + string.Join(", ",
                args.Select((object arg) => arg == null ? "null" : arg.ToString()).ToArray()) + ")";
            calls.Add(call);
            Debug.Log("[Java] " + call);
            foreach (AndroidJavaRunnable runnable in args.OfType<AndroidJavaRunnable>())
            {
                runnable();
            }
            return Answer<T>(methodName);
        }

        public T GetStatic<T>(string fieldName)
        {
            return Answer<T>(fieldName);
        }

        T Answer<T>(string memberName)
        {
            string key = className + "." + memberName;
            if (answers.ContainsKey(key))
            {
                return (T)answers[key];
            }
            if (typeof(T) == typeof(AndroidJavaObject))
            {
                return (T)(object)new AndroidJavaObject(key);
            }
            return default(T);
        }

        /// <summary>
        /// This is empty here; Unity's Dispose releases the Java object reference.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
