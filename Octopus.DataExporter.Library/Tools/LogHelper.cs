using System;
using NLog;

namespace Octopus.DataExporter.Library.Tools
{
    /// <summary>
    /// 日志帮助类
    /// </summary>
    public class LogHelper
    {
        #region "Cache Properties"

        /// <summary>
        /// logger实例
        /// </summary>
        private static Logger _logger = LogManager.GetLogger("OctopusLogger");

        /// <summary>
        /// 当前是否开启日志
        /// </summary>
        public static bool IsDebugEnable
        {
            // Follows the NLog rules configured for "OctopusLogger". Check it before building
            // costly debug text.
            get { return _logger.IsDebugEnabled; }
        }
        #endregion

        /// <summary>
        /// 打印调试日志
        /// </summary>
        /// <param name="msg"></param>
        public static void LogDebug(string msg)
        {
            _logger.Debug(msg);
        }

        /// <summary>
        /// 打印信息日志
        /// </summary>
        /// <param name="msg"></param>
        public static void LogInfo(string msg)
        {
            _logger.Info(msg);
        }

        /// <summary>
        /// 打印错误日志(异常)
        /// </summary>
        /// <param name="ex"></param>
        public static void LogError(Exception ex)
        {
            // ex.ToString() carries type, message, inner exceptions and stack trace into the log.
            // A null ex throws NullReferenceException.
            _logger.Error(ex.ToString());
        }

        /// <summary>
        /// 打印错误日志(自定义)
        /// </summary>
        /// <param name="msg"></param>
        public static void LogError(string msg)
        {
            _logger.Error(msg);
        }
    }
}
