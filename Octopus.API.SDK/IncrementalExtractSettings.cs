/*
 * Incremental extraction settings for one task: compare type, parameters, a sample URL and
 * selected parameters.
 */
namespace Octopus.API.SDK
{
    public class IncrementalExtractSettings
    {
        public IncrementalExtractSettings()
        {
        }
        /// <summary>
        /// Sets only TaskId; CompareType stays 0 and the strings stay null.
        /// </summary>
        public IncrementalExtractSettings(string taskId)
        {
            this.TaskId = taskId;
        }
        /// <summary>
        /// Held as an int rather than as IncrementalCompareType.
        /// </summary>
        public int CompareType { get; set; }
        public string Parameters { get; set; }
        public string SampleUrl { get; set; }
        public string SelectedParameters { get; set; }
        public string TaskId { get; set; }
    }
}
