/*
 * Holds a file body and id along with a unique code string.
 */
namespace Octopus.API.SDK.Entities
{
    public class FileDataInfo
    {
        public string FileBody { get; set; }
        public string FileId { get; set; }
        public string UniqueCode { get; set; }
    }
}
