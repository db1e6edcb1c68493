using System.Collections.Generic;
using Octopus.LocalStorage.Entities;

namespace Octopus.LocalStorage
{
    /// <summary>
    /// Store and retrieve the tasks from local DB
    /// </summary>
    public interface ITaskStorage
    {
        /// <summary>
        /// Insert local_task on SQLIte DB
        /// </summary>
        void SaveTaskInfo(API.SDK.TaskInfo taskInfo, bool isNewTask, bool isSampleTask);

        /// <summary>
        /// Insert local_task_file on SQLIte DB
        /// </summary>
        void SaveTaskXoml(string taskId, string xoml);

        /// <summary>
        /// Lấy task chưa upload (chưa đồng bộ)
        /// </summary>
        List<TaskLocalInfo> GetRecoverTasks(string userId);

        /// <summary>
        /// Lấy thông tin task trong máy
        /// </summary>
        TaskLocalInfo GetTaskInfo(string taskId);

        /// <summary>
        /// Bỏ task trong máy
        /// </summary>
        void RemoveTaskInfo(string taskId);
        /// <summary>
        /// Đánh dấu task đã upload lên server
        /// </summary>
        void SetTaskSyncedToServer(string taskId);
    }
}
