/*
 * Holds a task's local run state: its status plus integer counters and file positions.
 */
namespace Octopus.LocalStorage.Entities
{
    public class TaskLocalExecuteInfo
    {
        public string Id { get; set; }
        public TaskLocalExecuteStatus Status { get; set; }
        /// <summary>
        /// FileIndex and FileIndexCloudData are separate positions, and nothing here keeps them in
        /// step.
        /// </summary>
        public int FileIndex { get; set; }
        public int CanExportCount { get; set; }
        public int ExtractDataTotal { get; set; }
        // Bỏ qua file đã cào
        public int DuplicatedCount { get; set; }
        public int FileIndexCloudData { get; set; }
    }
}
