/*
 * A task's listing record: group, ids, name, description, type and status codes, optimization and
 * priority, schedule type and run times, and run statistics such as executed times, average and
 * spent time, cloud seconds, extract counts and subtask counts.
 */
using System;

namespace Octopus.API.SDK
{
    public class SearchTaskInfo
    {
        public string TaskGroupName { get; set; }
        public int WorkFlowType { get; set; }
        public string TaskDescription { get; set; }
        public int TaskGroupId { get; set; }
        public string TaskId { get; set; }
        public string TaskName { get; set; }
        public int TaskType { get; set; }
        public int TaskStatus { get; set; }
        public int TaskExecuteStatus { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so if it is never assigned it reads as DateTime.MinValue rather
        /// than null.
        /// </summary>
        public DateTime NextExecuteTime { get; set; }
        public int OptimizationType { get; set; }
        public int Priority { get; set; }
        public DateTime StartExecuteDate { get; set; }
        public DateTime EndExecuteTime { get; set; }
        public int ExecutedTimes { get; set; }
        public int AverageExecuteTime { get; set; }
        public int CloudSeconds { get; set; }
        /// <summary>
        /// CurrentExtractCount and CurrentTotalExtractCount are separate ints, each set on its own.
        /// </summary>
        public int CurrentExtractCount { get; set; }
        public int CurrentTotalExtractCount { get; set; }
        public int FinishedSubTaskCount { get; set; }
        public int RunningSubTaskCount { get; set; }
        public int SubTaskCount { get; set; }
        public int SpendingTime { get; set; }
        public int ScheduleType { get; set; }
    }
}
