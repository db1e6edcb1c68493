/*
 * Cloud run snapshot for one task: execution state, start, end and next-run times, run counts and
 * durations, extraction progress and sub-task counts.
 */
using System;

namespace Octopus.Models.Task
{
    /// <summary>
    /// The three times are DateTime?, so an unknown or absent time stays null rather than becoming
    /// a placeholder date. Progress can be derived as CurrentExtractCount over
    /// CurrentTotalExtractCount; for example, 250 of 1000 is 25 percent, and a zero total must be
    /// handled before dividing. The duration ints carry no unit in this type.
    /// </summary>
    public class CloudExecuteInfo
    {
        /// <summary>
        /// 标识符
        /// </summary>
        public string TaskId { get; set; }

        /// <summary>
        /// 云端任务抓取状态
        /// </summary>
        public TaskExecuteStatus TaskExecuteStatus { get; set; }

        /// <summary>
        /// 下次执行的时间
        /// </summary>
        public DateTime? NextExecuteTime { get; set; }

        /// <summary>
        /// 开始执行日期
        /// </summary>
        public DateTime? StartExecuteDate { get; set; }

        /// <summary>
        /// 执行结束时间
        /// </summary>
        public DateTime? EndExecuteTime { get; set; }

        /// <summary>
        /// 执行次数
        /// </summary>
        public int ExecutedTimes { get; set; }

        /// <summary>
        /// 平均执行时间
        /// </summary>
        public int AverageExecuteTime { get; set; }

        /// <summary>
        /// 云端抓数据耗时
        /// </summary>
        public int CloudSeconds { get; set; }

        /// <summary>
        /// 当前已抓取数据条目
        /// </summary>
        public int CurrentExtractCount { get; set; }

        /// <summary>
        /// 需要抓取的数据条目
        /// </summary>
        public int CurrentTotalExtractCount { get; set; }

        /// <summary>
        /// 完成的子任务条数
        /// </summary>
        public int FinishedSubTaskCount { get; set; }

        /// <summary>
        /// 进行中的子任务条数
        /// </summary>
        public int RunningSubTaskCount { get; set; }

        /// <summary>
        /// 子任务总条数
        /// </summary>
        public int SubTaskCount { get; set; }

        /// <summary>
        /// 已经花费的抓取时间
        /// </summary>
        public int SpendingTime { get; set; }
    }
}
