namespace Octopus.API.SDK.Entites.Smart
{
    /// <summary>
    /// The members take the values 0 through 6 in order, so inserting a member shifts every later
    /// value.
    /// </summary>
    public enum SmartUserAction
    {
        /// <summary>
        /// 点击下一页
        /// </summary>
        ClickNextPage = 0,
        /// <summary>
        /// 点击下一页导出excel
        /// </summary>
        ClickExportExcel,
        /// <summary>
        /// 选择本地采集
        /// </summary>
        ChooseLocalExtract,
        /// <summary>
        /// 选择云采集
        /// </summary>
        ChooseCloudExtract,
        /// <summary>
        /// 选择导向模式
        /// </summary>
        ChooseGuideMode,
        /// <summary>
        /// 选择高级模式
        /// </summary>
        ChooseAdvancedMode,
        /// <summary>
        /// 创建工作流
        /// </summary>
        CreateWorkflow,
    }

    public class SmartWorkflowResult
    {
        public int WorkflowType { get; set; }

        /// <summary>
        /// WorkflowType tells how to read Data.
        /// </summary>
        public byte[] Data { get; set; }
    }
}
