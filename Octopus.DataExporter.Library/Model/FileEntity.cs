/*
 * Holds one file's identifier, name and raw content bytes.
 */
namespace Octopus.DataExporter.Library.Model
{
    public class FileEntity
    {
        public byte[] FileBody { get; set; }
        public string FileId { get; set; }
        public string FileName { get; set; }
    }
}
