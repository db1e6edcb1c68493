/*
 * Thin static wrapper around a single NLog logger named OctopusLogger, which the helpers here
 * write through; level filtering and targets come from the NLog configuration.
 */
namespace Octopus.Plugin.Management.Utils
{
    using global::System;
    using NLog;

    public class LogHelper
    {
        private static Logger _logger = LogManager.GetLogger("OctopusLogger");
        /// <summary>
        /// Gets a value indicating whether this instance is debug enable.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is debug enable; otherwise, <c>false</c>.
        /// </value>
        public static bool IsDebugEnable
        {
            get {
                return _logger.IsDebugEnabled;
            }
        }
        public static void LogDebug(string msg)
        {
            _logger.Debug(msg);
        }

        public static void LogInfo(string msg)
        {
            _logger.Info(msg);
        }

        public static void LogError(Exception ex)
        {         
            // Logs the exception's ToString, which includes its type, message and stack trace; a
            // null exception throws here.
            _logger.Error(ex.ToString());
        }

        public static void LogError(string msg)
        {
            _logger.Error(msg);
        }
    }
}
