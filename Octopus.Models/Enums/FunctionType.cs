namespace Octopus.Models.Enums
{
    /// <summary>
    /// 功能类型
    /// </summary>
    public enum FunctionType
    {
        /// <summary>
        /// 云采集
        /// </summary>
        CloudExtraction = 1,
        /// <summary>
        /// 数据API
        /// </summary>
        DataAPI = 2,
        /// <summary>
        /// 定时云采集模式
        /// </summary>
        ScheduledCloudExtraction = 4        
    }
}
