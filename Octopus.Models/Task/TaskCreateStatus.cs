namespace Octopus.Models.Task
{
    /// <summary>
    /// 任务创建状态
    /// </summary>
    public enum TaskCreateStatus
    {
        /// <summary>
        /// 任务创建成功
        /// </summary>
        Successed = 1,
        /// <summary>
        /// 任务数达到上限
        /// </summary>
        ReachLimitation = 2,
        /// <summary>
        /// 由于其他错误导致无法成功创建任务
        /// </summary>
        FailedForOther = 6,
        /// <summary>
        /// 无网络连接
        /// </summary>
        InternetDisconnected = 100
    }
}
