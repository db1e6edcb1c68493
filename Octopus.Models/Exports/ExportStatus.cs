namespace Octopus.Models.Exports
{
    /// <summary>
    /// 导出数据状态
    /// </summary>
    public enum ExportStatus
    {
        /// <summary>
        /// 未启动
        /// </summary>
        NotStarted = 0,
        /// <summary>
        /// 导出中
        /// </summary>
        Exporting = 1,
        /// <summary>
        /// 导出成功
        /// </summary>
        Success = 2,
        /// <summary>
        /// 导出失败
        /// </summary>
        Failed = 3,
        /// <summary>
        /// 未点击确定，没有导出
        /// </summary>
        None = 4
    }
}
