// Unity 引擎的替身: Debug、Random、Application、SceneManager，只含本项目调用的成员。
using System;
using System.IO;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("[Error] " + message);
        }

        public static void LogException(Exception exception)
        {
            Console.WriteLine("[Exception] " + exception);
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        /// <summary>
        /// 如Unity一样不含上限
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Application
    {
        public static string streamingAssetsPath
        {
            get { return Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); }
        }

        /// <summary>
        /// Only logs; Unity's Quit closes the running player.
        /// </summary>
        public static void Quit()
        {
            Debug.Log("[Application] Quit");
        }

        public static void OpenURL(string url)
        {
            Debug.Log("[Application] OpenURL " + url);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// 最后加载的场景名
        /// </summary>
        public static string lastLoadedScene { get; private set; }

        /// <summary>
        /// Only records the name; Unity replaces the open scene with the named one.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            lastLoadedScene = sceneName;
            Debug.Log("[SceneManager] LoadScene " + sceneName);
        }
    }
}
