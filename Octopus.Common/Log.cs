/*
 * Logging front end over an NLog logger named OctopusLogger, exposed only as the Default instance
 * that the static constructor builds. CleanLogs deletes old .txt log files from the subfolders of
 * the Log folder next to this assembly.
 */
namespace Octopus.Common {
    using System;
    using System.IO;
    using System.Reflection;
    using NLog;

    public class Log : ILog {
        private Logger m_logger = null;
        public static Log Default { get; private set; }

        private Log(Logger logger) {
            m_logger = logger;
        }

        static Log() {
            Default = new Log(LogManager.GetLogger("OctopusLogger"));
        }

        public bool IsDebugEnable {
            get {
                return m_logger.IsDebugEnabled;
            }
        }

        public void Debug(string msg) {
            m_logger.Debug(msg);
        }

        public void Info(string msg) {
            m_logger.Info(msg);
        }

        public void Error(Exception exception) {
            m_logger.Error(exception?.ToString());
        }

        public void Error(string message) {
            m_logger.Error(message);
        }

        public void Error(string message, Exception exception) {
            m_logger.ErrorException(message, exception);
        }
        /// <summary>
        /// 清除过期的日志文件
        /// </summary>
        /// <param name="days">天数</param>
        public void CleanLogs(int days) {
            var path = Assembly.GetExecutingAssembly().GetName().CodeBase;
            path = Path.GetDirectoryName(path).Substring(6) + @"\Log\";
            var directory = Directory.GetDirectories(path);
            // Only files inside subfolders of Log are checked, not files placed directly in Log.
            foreach (var dirName in directory) {
                var files = System.IO.Directory.GetFiles(Path.GetFullPath(dirName));
                foreach (var fileName in files) {
                    FileInfo file = new FileInfo(fileName);
                    // Compares calendar dates: with days = 7, a .txt file created seven or more
                    // days before today is deleted. The extension match is case-sensitive.
                    if (file.CreationTime.Date <= DateTime.Now.AddDays(-days).Date && file.Extension == ".txt") {
                        file.Delete();
                    }
                }
            }
        }
    }
}
