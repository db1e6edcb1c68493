/*
 * Full task record: TaskBasicInfo plus Xoml as a string, priority, capacity, and schedule fields
 * with an effective date range.
 */
using System;

namespace Octopus.API.SDK
{
    public class TaskInfo : TaskBasicInfo
    {
        public string Xoml { get; set; }
        public int Priority { get; set; }
        public int Capacity { get; set; }
        public string ScheduleDate { get; set; }
        public string ScheduleTime { get; set; }
        public int ScheduleType { get; set; }
        public DateTime EffectiveFrom { get; set; }
        public DateTime EffectiveTo { get; set; }
    }
}
