/*
 * Declares two contracts for export tasks. ITaskDataFetcher pages a task's records into a
 * caller-supplied DataSet and reads, writes and removes a per-task export status that carries a
 * file index. ITaskFileLocalStorage keeps a task's files under a FileStatus so they can be listed,
 * paged, counted, deleted or moved from one status to another.
 */
namespace Octopus.DataExporter
{
    using System.Collections.Generic;
    using Octopus.DataExporter.Library.Enum;
    using Octopus.DataExporter.Library.Model;
    using System.Data;

    internal interface ITaskDataFetcher
    {
        string TaskId { get; set; }
        /// <summary>
        /// Fills data with one page and reports the overall record count through total; in
        /// TaskRemoteDataFetcher, total keeps its incoming value when the service returns no page.
        /// </summary>
        void LoadDataPaged(int pageIndex, int pageSize, DataSet data, ref int total);
        void LoadNotExportedDataPaged(int pageIndex, int pageSize, DataSet data, ref int total);
        void ExportFinished();
        int GetTaskExportStatus(string taskId);
        void UpdateTaskExportStatus(string taskId, int fileIndex);
        void DeleteTaskExportStatus(string taskId);
        void InsertTaskExportStatus(string taskId, int fileIndex);

        void UpdateExportedFilesOfTask();
    }


    public interface ITaskFileLocalStorage
    {
        void Initialize();
        void SaveFile(string taskId, string file, string fileId, bool isDuplicate);
        List<FileInfoEntity> GetFileOfTask(string taskId, FileStatus fileStatus);
        int CountDuplicate(string taskId, FileStatus fileStatus);
        /// <summary>
        /// total is a ref parameter, so the caller must initialise it before the call.
        /// </summary>
        List<FileInfoEntity> GetTaskFilePaged(string taskId, int pageIndex, int pageSize, FileStatus fileStatus, ref int total);
        int Count(string taskId, FileStatus fileStatus);
        void Delete(string taskId, FileStatus fileStatus);
        void UpdateStatusOfTaskFile(string taskId, FileStatus statusFrom, FileStatus statusTo);

        int GetTaskStatus(string taskId);
        void ExportFinished(string taskId);
        void StartLocalExtract(string taskId);
        void EnableTaskFile(string taskId, int count);
        int GetUnPaiedCount(string taskId);
        void SetDuplicateFileExportEnable(string taskId, bool enable);
        List<string> LoadTasks();
    }

}
