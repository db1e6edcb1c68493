/*
 * Local run counters for one task, keyed by TaskId. TaskExecuteStatus is a plain int here, unlike
 * the enum-typed property of the same name in CloudExecuteInfo.
 */
namespace Octopus.Models.Task
{
    public class LocalExecuteInfo
    {
        /// <summary>
        /// 标识符
        /// </summary>
        public string TaskId { get; set; }

        /// <summary>
        /// 任务抓取执行状态
        /// </summary>
        public int TaskExecuteStatus { get; set; }

        /// <summary>
        /// 已经提取的条数
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// 已经提取的去重条数
        /// </summary>
        public int DuplicateCount { get; set; }
    }
}
