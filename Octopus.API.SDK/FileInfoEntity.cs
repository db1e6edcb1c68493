/*
 * One file in an UploadFileBatch request: its ID, name and body text.
 */
namespace Octopus.API.SDK
{
    public class FileInfoEntity
    {
        public string FileBody { get; set; }
        public string FileId { get; set; }
        public string FileName { get; set; }
    }
}
