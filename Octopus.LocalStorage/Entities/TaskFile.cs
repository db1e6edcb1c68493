/*
 * Holds one file of a task with its identifiers, name, raw bytes, a duplicate flag and a status.
 */
namespace Octopus.LocalStorage.Entities
{
    public class TaskFile
    {
        public string TaskId { get; set; }
        public string FileId { get; set; }
        public string Filename { get; set; }
        public byte[] Contents { get; set; }
        public bool IsDuplicated { get; set; }
        public TaskFileStatus Status { get; set; }
    }
}
