/*
 * Logs and quits the application; Instance creates the host object on first use.
 */
using UnityEngine;
using BelviNia.Tools;

namespace BelviNia.EvviTec.Tools
{
    public class TJTools : TJSingleton<TJTools>
    {
        /// <summary>
        /// 退出游戏
        /// </summary>
        public void QuitGame()
        {
            TJLog("退出游戏");
            Application.Quit();
        }
    }
}
