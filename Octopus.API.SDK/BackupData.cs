/*
 * Data shapes for file backups: BackupData groups a task id with a list of FileData entries, and
 * FileBasicData carries a file body and id without a file name.
 */
using System.Collections.Generic;

namespace Octopus.API.SDK
{
    public class BackupData
    {
        public string TaskId { get; set; }
        public List<FileData> FileList { get; set; }
    }

    public class FileBasicData
    {
        public string FileBody { get; set; }
        public string FileId { get; set; }
    }

    public class FileData
    {
        public string FileBody { get; set; }
        public string FileId { get; set; }
        public string FileName { get; set; }
    }
}
