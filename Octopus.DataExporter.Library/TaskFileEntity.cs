/*
 * Plain property holder for a task id, file id, file value and duplicate flag, with no behavior.
 */
using Octopus.CoreUtility;

namespace Octopus.DataExporter.Library
{
    public class TaskFileEntity
    {
        public string TaskId { get; set; }
        public string FileId { get; set; }
        public string File { get; set; }
        public bool IsDuplicate { get; set; }
    }



}
