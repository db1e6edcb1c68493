namespace Octopus.API.SDK
{
    /// <summary>
    /// The group id is an int, unlike the string TaskId in TaskInfo.
    /// </summary>
    public class TaskGroupInfo
    {
        /// <summary>
        /// 获取到的任务组ID
        /// </summary>
        public int TaskGroupId { get; set; }
        /// <summary>
        /// 获取到的任务组名称
        /// </summary>
        public string TaskGroupName { get; set; }
    }
}
