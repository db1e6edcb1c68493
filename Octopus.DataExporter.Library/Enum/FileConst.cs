/*
 * Gives the application's base, HTML and temp folder paths, plus a per-user local application data
 * folder that is created when needed.
 */
using System;
using Octopus.DataExporter.Library.Tools;
using System.IO;

namespace Octopus.DataExporter.Library.Enum
{
    public class FileConst
    {
        public static string BASE_PATH = AppDomain.CurrentDomain.BaseDirectory;
        public static string HTML_PATH = Path.Combine(BASE_PATH, "html");
        /// <summary>
        /// TEMP_PATH points to the same "html" folder as HTML_PATH.
        /// </summary>
        public static string TEMP_PATH = Path.Combine(BASE_PATH, "html");

        private static string _localAppDataPath = string.Empty;

        public static string LocalAppDataPath
        {
            get
            {
                // The path is built once and then cached. The folder check below runs on every
                // access, so a deleted folder is created again.
                if (string.IsNullOrEmpty(_localAppDataPath))
                    _localAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BelmeLio");

                if (!Directory.Exists(_localAppDataPath))
                {
                    Directory.CreateDirectory(_localAppDataPath);
                }
                return _localAppDataPath;
            }
        }
    }
}
