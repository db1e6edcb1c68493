namespace Octopus.Models.Enums
{
    /// <summary>
    /// 任务执行启动状态
    /// </summary>
    public enum TaskStartStatus
    {
        /// <summary>
        /// 成功启动
        /// </summary>
        Successed = 1,
        /// <summary>
        /// 正在执行
        /// </summary>
        OnExecuting = 2,
        /// <summary>
        /// 余额不足
        /// </summary>
        InsufficientBalance = 3,
        /// <summary>
        /// 该账户存在已标记未支付的数据，请先支付后再运行方案
        /// </summary>
        ExistUnpayedData = 4,
        /// <summary>
        /// 任务没有准备就绪
        /// </summary>
        NotReady = 5,
        /// <summary>
        /// 功能没有授权
        /// </summary>
        FunctionNotEnable = 6,
        /// <summary>
        /// APP并行采集数量已达限制
        /// </summary>
        APPTaskMaxLimitReached = 7,
        /// <summary>
        /// 由于其他错误导致无法成功启动任务
        /// </summary>
        FailedForOther = 100
    }
}
