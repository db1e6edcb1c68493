/*
 * Supplies two directory paths: the Windows Forms startup folder, read once when the type
 * initializes, and a per-user folder under local application data that is built on first read and
 * checked again on every read.
 */
using System;
using System.IO;

namespace Octopus.Common
{
    /// <summary>
    /// 应用程序设置
    /// </summary>
    public static class ApplicationSetting
    {
        /// <summary>
        /// 获取应用目录
        /// </summary>
        public static string StartupPath { get; } = System.Windows.Forms.Application.StartupPath;

        private static string _localAppDataPath;

        /// <summary>
        /// 获取本地应用目录
        /// </summary>
        public static string LocalAppDataPath
        {
            get
            {
                if (string.IsNullOrEmpty(_localAppDataPath))
                {
                    _localAppDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), _localAppDataDirectory);
                }
                // Runs on every read, not only the first, so a folder removed while the program
                // runs is created again before the path is returned.
                if (!Directory.Exists(_localAppDataPath))
                {
                    Directory.CreateDirectory(_localAppDataPath);
                }
                return _localAppDataPath;
            }
        }

        private static readonly string _localAppDataDirectory = "BelmeLio";
    }
}
