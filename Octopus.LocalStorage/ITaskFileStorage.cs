using System.Collections.Generic;
using Octopus.LocalStorage.Entities;

namespace Octopus.LocalStorage
{
    /// <summary>
    /// The files that a local run of a task stored, by task and status.
    /// </summary>
    public interface ITaskFileStorage
    {
        int Count(string taskId, TaskFileStatus status);
        int DuplicatedCountInTask(string taskId, TaskFileStatus status);
        List<string> GetTaskIdsFromExportedFile();
        void SaveFiles(IEnumerable<TaskFile> taskFiles);
        List<TaskFileInfo> GetFiles(string taskId, TaskFileStatus status, int start, int take, bool excludeDuplicate = false);
        void Delete(string taskId, TaskFileStatus status);
        void UpdateStatusOfTaskFile(string taskId, TaskFileStatus statusFrom, TaskFileStatus statusTo);
    }
}
