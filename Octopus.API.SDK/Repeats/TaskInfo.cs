namespace Octopus.API.SDK
{
    /// <summary>
    /// TaskId is a string, matching the taskID parameters in DataDuoDuo.
    /// </summary>
    public class TaskInfo
    {
        /// <summary>
        /// 获取到的任务ID
        /// </summary>
        public string TaskId { get; set; }
        /// <summary>
        /// 获取到的任务名称
        /// </summary>
        public string TaskName { get; set; }
    }
}
