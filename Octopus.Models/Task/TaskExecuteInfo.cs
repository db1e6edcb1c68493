namespace Octopus.Models.Task
{
    /// <summary>
    /// 任务抓取执行信息
    /// </summary>
    public class TaskExecuteInfo
    {
        /// <summary>
        /// 所属任务组
        /// </summary>
        public int TaskGroupId { get; set; }

        /// <summary>
        /// 任务组名称
        /// </summary>
        public string TaskGroupName { get; set; }

        /// <summary>
        ///任务使用的工作流类型
        /// </summary>
        public int WorkFlowType { get; set; }

        /// <summary>
        /// 标识符
        /// </summary>
        public string TaskId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string TaskName { get; set; }

        /// <summary>
        /// 描述
        /// </summary>
        public string TaskDescription { get; set; }

        /// <summary>
        /// 任务类型
        /// </summary>
        public TaskType TaskType { get; set; }
        /// <summary>
        /// 任务状态
        /// </summary>
        public TaskStatus TaskStatus { get; set; }

        /// <summary>
        /// 任务导出优化器
        /// </summary>
        public int OptimizationType { get; set; }

        /// <summary>
        /// 优先度
        /// </summary>
        public int Priority { get; set; }

        /// <summary>
        /// 云端执行信息
        /// </summary>
        public CloudExecuteInfo CloudStatus { get; set; }

        /// <summary>
        /// 运行执行信息
        /// </summary>
        public LocalExecuteInfo LocalSatus { get; set; }
        /// <summary>
        /// 任务计划类型
        /// </summary>
        public int ScheduleType { get; set; }
    }
}
