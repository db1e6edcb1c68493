/*
 * Feeds an export job with a task's records fetched from the remote data-export service. Each
 * paging call goes through DataExportApiWrapper, which retries thrown failures. A successful page
 * is merged into the caller's DataSet, so consecutive pages build one table. A result whose Error
 * is not the success code becomes an exception. Every request is scoped by TaskId, and the final
 * exported-files update is skipped when TaskId is empty.
 */
namespace Octopus.DataExporter
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Threading;
    using Octopus.API.SDK;
    using Octopus.DataExporter.Library.Model;

    internal class TaskRemoteDataFetcher : TaskFileSqlLiteStorage, ITaskDataFetcher
    {
        public TaskRemoteDataFetcher()
            : base(GlobalCache.ExceptionHandler)
        {
            // Changes the thread pool of the whole process, not just this instance, asking for one
            // worker and one I/O completion thread at most.
            ThreadPool.SetMaxThreads(1, 1);
        }

        public string TaskId { get; set; }

        public void LoadDataPaged(int pageIndex, int pageSize, DataSet data, ref int total)
        {
            var token = GlobalCache.Token;
            ResultModel<ExportData> exportResult = DataExportApiWrapper.GetAllZIPData(token, TaskId, pageIndex, pageSize, true);

            // Success means Error equals Constants.Success, ignoring case; a success with no Data
            // or DataList leaves data and total untouched and does not throw.
            if (exportResult != null && Constants.Success.Equals(exportResult.Error, System.StringComparison.OrdinalIgnoreCase))
            {
                if (exportResult.Data != null && exportResult.Data.DataList != null)
                {
                    total = exportResult.Data.Total;

                    CopyDataFromTable(data, exportResult.Data.DataList);
                }
            }
            else
            {
                // A null result gets a fixed fallback message; otherwise the service's error code
                // and description go into the exception.
                string errorMsg = exportResult != null ? string.Format("Error:{0}, Error_Description:{1}", exportResult.Error, exportResult.Error_Description) : "获取数据失败";
                throw new System.Exception(errorMsg);
            }
        }

        public void LoadNotExportedDataPaged(int pageIndex, int pageSize, DataSet data, ref int total)
        {
            TokenData token = null;
            token = GlobalCache.Token;
            // Same flow as LoadDataPaged, but through the not-exported query.
            ResultModel<ExportData> exportResult = DataExportApiWrapper.GetNotExportAllZIPData(token, TaskId, pageIndex, pageSize, true);

            if (exportResult != null && Constants.Success.Equals(exportResult.Error, System.StringComparison.OrdinalIgnoreCase))
            {
                if (exportResult.Data != null && exportResult.Data.DataList != null)
                {
                    total = exportResult.Data.Total;
                    CopyDataFromTable(data, exportResult.Data.DataList);
                }
            }
            else
            {
                string errorMsg = exportResult != null ? string.Format("Error:{0}, Error_Description:{1}", exportResult.Error, exportResult.Error_Description) : "获取数据失败";
                throw new System.Exception(errorMsg);
            }
        }

        private void SaveFileAsync(object state)
        {
            // Cast with as, so any state that is not a List<FileInfoEntity> reaches Save as null.
            var fileList = state as List<FileInfoEntity>;
            try
            {
                RemoteFileCache.Instance.Save(fileList);
            }
            catch (System.Exception ex)
            {
                // Errors are logged and swallowed, so this method never throws to its caller.
                GlobalCache.ExceptionHandler.Process(ex);
            }

        }

        public void Delete()
        {
        }

        public void ExportFinished()
        {
        }

        public void UpdateExportedFilesOfTask()
        {
            // Nothing is sent when no task is set, and the ErrorMessage reply is not inspected.
            if (string.IsNullOrEmpty(TaskId))
            {
                return;
            }

            var token = GlobalCache.Token;
            DataExportApiWrapper.UpdateExportedFilesOfAllDataTask(token, TaskId);
        }

        private string LocalTaskFolder;

        private static void CopyDataFromTable(DataSet dataSet, DataTable sourceDt)
        {
            if (dataSet == null || sourceDt == null || sourceDt.Rows.Count < 1)
            {
                return;
            }
            // Copied because a DataTable can belong to only one DataSet, so the service's own
            // table is never attached to the caller's DataSet.
            DataTable dt = sourceDt.Copy();

            // First page: the copy, with its columns, becomes table 0. Later pages: rows are
            // imported into that table, so two pages of 100 rows give one table of 200 rows.
            if (dataSet.Tables.Count == 0)
            {
                dataSet.Tables.Add(dt);
            }
            else
            {
                foreach (DataRow row in dt.Rows)
                {
                    dataSet.Tables[0].ImportRow(row);
                }
            }
        }
    }
}
