/*
 * Reads a whole text file and turns any exception, such as a missing file, denied access or a null
 * path, into null, so callers test for null.
 */
using System;
using System.IO;

namespace BelviNia.EvviTec.Tools
{
    public static class ConfigUtil
    {
        /// <summary>
        /// 读取配置文件，读不到返回null
        /// </summary>
        public static string ReadConfig(string path)
        {
            try
            {
                return File.ReadAllText(path);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
