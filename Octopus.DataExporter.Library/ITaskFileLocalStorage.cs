/*
 * Contract for a local store of task files, keyed by task id and mostly filtered by FileStatus.
 * Callers save files one at a time or in batches, then count, page, delete them or move them from
 * one status to another. The store also tracks per-task state such as finished exports, local
 * extraction, whether duplicates are exported and an enable count for exporting.
 */
using Octopus.DataExporter.Library.Enum;
using Octopus.DataExporter.Library.Model;
using System;
using System.Collections.Generic;
namespace Octopus.DataExporter.Library
{
    public interface ITaskFileLocalStorage
    {
        void Initialize();
        void SaveFile(string taskId, string file, string fileId, bool isDuplicate);
        void SaveFileBatch(List<TaskFileEntity> taskFiles);
        List<FileEntity> GetFileOfTask(string taskId, FileStatus fileStatus);
        int CountDuplicate(string taskId, FileStatus fileStatus);
        /// <summary>
        /// total is passed by reference, so the implementation can return a count together with the
        /// page of files.
        /// </summary>
        List<FileEntity> GetTaskFilePaged(string taskId, int pageIndex, int pageSize, FileStatus fileStatus, ref int total);
        int Count(string taskId, FileStatus fileStatus);
        void Delete(string taskId, FileStatus fileStatus);
        void UpdateStatusOfTaskFile(string taskId, FileStatus statusFrom, FileStatus statusTo);
        int GetTaskStatus(string taskId);
        void ExportFinished(string taskId);
        void StartLocalExtract(string taskId);

        /// <summary>
        /// The attribute points callers to setting the enable count instead. UpdateTaskEnableCount
        /// below takes that count.
        /// </summary>
        [Obsolete("This method is invalid, now call UpdateTaskEnable to set file enable count for exporting.")]
        void EnableTaskFile(string taskId, int count);
        int GetUnPaiedCount(string taskId);
        void SetDuplicateFileExportEnable(string taskId, bool enable);
        List<string> LoadTasks();
        void ResetTaskEnable(string taskId);
        void UpdateTaskEnableCount(string taskId, int enableCount);
        int GetTaskEnableCount(string taskId);
    }
}
