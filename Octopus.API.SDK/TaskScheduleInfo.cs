/*
 * A task's schedule: effective date range, schedule type, schedule date and time as strings, and a
 * task status code.
 */
using System;

namespace Octopus.API.SDK
{
    public class TaskScheduleInfo
    {
        public DateTime EffectiveFrom { get; set; }
        public DateTime EffectiveTo { get; set; }
        public string ScheduleDate { get; set; }
        public string ScheduleTime { get; set; }
        public int ScheduleType { get; set; }
        public string TaskId { get; set; }
        public int TaskStatus { get; set; }
    }
}
