/*
 * Provides static folder paths for the exporter: an html folder under the application base
 * directory, and a per-user subfolder of local application data.
 */
using System;
using System.IO;

namespace Octopus.DataExporter.Enum
{
    public class FileConst
    {
        public static string BASE_PATH = AppDomain.CurrentDomain.BaseDirectory;

        public static string HTML_PATH = Path.Combine(BASE_PATH, "html");

        public static string TEMP_PATH = Path.Combine(BASE_PATH, "html");


        private static string _localAppDataPath = string.Empty;
        public static string LocalAppDataPath
        {
            get
            {
                // The path is built on first read and cached in the field.
                if (string.IsNullOrEmpty(_localAppDataPath))
                {
                    _localAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "BelmeLio");
                }
                // Checked on every read, so the folder is recreated if it was deleted after
                // caching.
                if (!Directory.Exists(_localAppDataPath)) Directory.CreateDirectory(_localAppDataPath);
                return _localAppDataPath;
            }
        }
    }
}
