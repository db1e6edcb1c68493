namespace Octopus.Models.Exports
{
    /// <summary>
    /// 导出数据关闭状态
    /// </summary>
    public enum ExportCloseStatus
    {
        /// <summary>
        /// 已关闭
        /// </summary>
        Closed = 0,
        /// <summary>
        /// 导出失败时关闭
        /// </summary>
        Failed = 1,
        /// <summary>
        /// 导出中取消并关闭窗口
        /// </summary>
        CancelCloseForm = 2
    }
}
