/*
 * A task's run status: id and name, status code and message, comment, start, end, last and next
 * run times, execution count, average time, cloud seconds and subtask counts.
 */
using System;

namespace Octopus.API.SDK
{
    public class TaskStatus
    {
        public string TaskId { get; set; }

        public string TaskName { get; set; }

        public int Status { get; set; }

        public int AverageExecuteTime { get; set; }

        public string Comment { get; set; }

        public DateTime EndExecuteTime { get; set; }

        public int ExecutedTimes { get; set; }

        public int FinishedSubTaskCount { get; set; }

        public DateTime LastExecuteTime { get; set; }

        public DateTime NextExecuteTime { get; set; }

        public int OnCloudTotalSeconds { get; set; }

        public int RunningSubTaskCount { get; set; }

        public DateTime StartExecuteTime { get; set; }

        public string StatusMsg { get; set; }

        public int SubTaskCount { get; set; }

        /// <summary>
        /// Pairs by name with NextExecuteTime; the two are set independently, and that date cannot
        /// be null, so read this flag before relying on it.
        /// </summary>
        public bool NextExecuteTimeSpecified { get; set; }
    }
}
