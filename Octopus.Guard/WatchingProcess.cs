using System;

namespace Octopus.Guard
{
    public class WatchingProcess
    {
        /// <summary>
        /// 进程ID
        /// </summary>
        public string ProcessId { get; set; }

        /// <summary>
        /// 程序路径
        /// </summary>
        public string ExecutePath { get; set; }

        /// <summary>
        /// 程序运行参数
        /// </summary>
        public string[] ExecuteArgs { get; set; }

        /// <summary>
        /// 进入监控的时间
        /// </summary>
        public DateTime BeginWatchingTime { get; set; }

        /// <summary>
        /// 监控结束的时间
        /// </summary>
        public DateTime EndWatchingTime { get; set; }
    }
}
