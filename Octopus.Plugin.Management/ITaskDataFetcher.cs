/*
 * Contract for reading one task's data page by page into a DataSet supplied by the caller,
 * optionally marking rows as exported, and for tracking the task's exported file index and export
 * status. TaskId selects the task, and total comes back by reference with each page.
 */
namespace Octopus.Plugin.Management
{
    using System.Collections.Generic;
    using System.Data;
    using Octopus.Models;

    public interface ITaskDataFetcher
    {
        string TaskId { get; set; }

        void LoadDataPaged(int pageIndex, int pageSize, DataSet data, ref int total, bool markAsExported);

        void LoadNotExportedDataPaged(int pageIndex, int pageSize, DataSet data, ref int total, bool markAsExported);

        void ExportFinished();

        int GetTaskExportedFileIndex(string taskId);

        void UpdateTaskExportedFileIndex(string taskId, int fileIndex);

        void DeleteTaskExportStatus(string taskId);

        void InsertTaskExportedFileIndex(string taskId, int fileIndex);

        void UpdateExportedFilesOfTask();

        List<DataColumn> GetSchema(SourceType sourceType);
    }
}
