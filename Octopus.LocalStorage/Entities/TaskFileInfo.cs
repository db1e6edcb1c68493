/*
 * Carries a file's identifier, name and raw bytes, with no task link or status.
 */
namespace Octopus.LocalStorage.Entities
{
    public class TaskFileInfo
    {
        public string FileId { get; set; }
        public string Filename { get; set; }
        public byte[] Contents { get; set; }
    }
}
