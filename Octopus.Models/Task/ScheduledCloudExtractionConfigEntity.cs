using System;

namespace Octopus.Models.Task
{
    /// <summary>
    /// 定时云采集配置实体
    /// </summary>
    public class ScheduledCloudExtractionConfigEntity
    {
        /// <summary>
        /// 标识符
        /// </summary>
        public string Id;

        /// <summary>
        /// 名称
        /// </summary>
        public string Name;

        /// <summary>
        /// 用户标识符
        /// </summary>
        public string UserId;
        /// <summary>
        /// 生效起始日期
        /// </summary>
        public DateTime EffectiveFrom { get; set; }
        /// <summary>
        /// 生效截至日期
        /// </summary>
        public DateTime EffectiveTo { get; set; }

        /// <summary>
        /// 计划类型
        /// </summary>
        public int ScheduleType;

        /// <summary>
        /// 计划日期，多个日期以逗号分隔
        /// </summary>
        public string ScheduleDate { get; set; }

        /// <summary>
        /// 计划具体一天执行时间，多个时间以逗号分隔
        /// </summary>
        public string ScheduleTime { get; set; }
    }
}
