using System;
using System.IO;

namespace Octopus.DataExporter.Library.Enum
{
    /// <summary>
    /// 文件类
    /// </summary>
    public class FileHelper
    {
        /// <summary>
        /// 应用程序路径
        /// </summary>
        public static string BASE_PATH = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// html应用程序路径
        /// </summary>
        public static string HTML_PATH = Path.Combine(BASE_PATH, "html");

        /// <summary>
        /// 临时页面路径
        /// </summary>
        public static string TEMP_PATH = Path.Combine(BASE_PATH, "html");
    }
}
