/*
 * Trial-run measurements for a task: split type, subtask counts, local and trial average speeds,
 * their speed-up multiple, data count, minutes run, status and creation date.
 */
using System;

namespace Octopus.API.SDK
{
    public class TrialEffect
    {
        public string TaskId { get; set; }

        public int TaskSplitType { get; set; }

        public int SubTaskCount { get; set; }

        public decimal LocalAvgSpeed { get; set; }

        public decimal TrialAvgSpeed { get; set; }

        public decimal SpeedUpMultiple { get; set; }

        public int TrialSubTaskCount { get; set; }

        public int TrialDataCount { get; set; }

        public decimal TrialExecutedMinutes { get; set; }

        public int Status { get; set; }

        public DateTime CreatedDate { get; set; }
    }
}
