/*
 * Fetches an online task's data for exporters one page at a time, and keeps the local resume index
 * of how many of a task's files have been downloaded. The two paged loaders call the API wrapper
 * up to three times, append each page as a new table in the caller's DataSet and report the record
 * total. A broken-sequence reply stops them at once, while other failures are retried. GetSchema
 * probes the first page to learn the columns. The resume methods read and write the index through
 * a local storage object and use -1 for no progress.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Octopus.API.SDK;
using Octopus.API.SDK.Util;
using Octopus.Common;
using Octopus.LocalStorage;
using Octopus.Models;
using Octopus.Plugin.Contract;
using Octopus.SDK;

namespace Octopus.Plugin.Management
{
    /// <summary>
    /// 线上任务的实现
    /// </summary>
    public class TaskRemoteDataFetcher : BaseLogger, ITaskDataFetcher
    {
        public TaskRemoteDataFetcher(string taskId)
        {
            // SetMaxThreads changes the process-wide thread pool, not just this object, and its
            // bool result is not checked.
            System.Threading.ThreadPool.SetMaxThreads(1, 1);
            this.TaskId = taskId;
        }

        /// <summary>
        /// Local store of per-task download progress, used only by the resume methods below.
        /// </summary>
        private ITaskLocalExecuteInfoStorage _taskStorage = new TaskLocalExecuteInfoStorage();

        #region ITaskDataFetcher Members

        public string TaskId { get; set; }

        /// <summary>
        /// 按页码加载数据
        /// </summary>
        /// <param name="pageIndex">页码的值</param>
        /// <param name="pageSize">页记录数</param>
        /// <param name="data">显示加载的页码中数据的实际内容</param>
        /// <param name="total">记录总数</param>
        /// <param name="markAsExported">加载数据同时是否标记为已经导出</param>
        public void LoadDataPaged(int pageIndex, int pageSize, DataSet data, ref int total, bool markAsExported)
        {
            ResultModel<ExportData> exportData = null;
            // Attempts 1 to 3 follow one another with no pause; a success breaks out of the loop.
            for (int i = 1; i <= 3; i ++)
            {
                try
                {
                    // The wrapper reports each exception before rethrowing it, so a failed attempt
                    // is both reported and retried.
                    exportData = DataExportApiWrapper.GetAllZIPData(TokenManager.CachedToken,
                        this.TaskId, pageIndex, pageSize, markAsExported);
                    if (exportData!= null)
                    {
                        if (ErrorMessage.Success.Equals(exportData.Error, StringComparison.OrdinalIgnoreCase))
                        {
							if (exportData.Data != null && exportData.Data.DataList != null)
							{
								// Each page goes in as a separate copy, so every call adds one
								// more table: loading pages 1 and 2 into one DataSet leaves
								// Tables[0] and Tables[1].
								data.Tables.Add(exportData.Data.DataList.Copy());
								total = exportData.Data.Total;
								break;
							}
							else
							{
								string description = "该任务可能出现了数据断序的问题，导致无法获取到数据,但不影响后续正常的数据导出，请联系客服处理！";
								// A successful reply without a data list is not retried, because
								// the first catch below rethrows this type at once.
								throw new BrokenSequenceException(description);
							}
                        }
                        else
                        {
                            throw new ServerException(string.Format("Error:{0}, Error_Description:{1}", exportData.Error, exportData.Error_Description));
                        }
                    }
                    else
                    {
                        throw new Exception("获取数据失败");
                    }
                }
				catch (BrokenSequenceException)
				{
					throw;
				}
                catch (Exception ex)
                {
					// Example: a server error on attempts 1 and 2 is swallowed; on attempt 3 it is
					// rethrown, or turned into NetworkException if it was an InternetException.
					if (i == 3)
					{
						if (ex is InternetException)
						{
							throw new NetworkException(ex.Message);
						}
						throw;
					}
					continue;
                }
            }
        }

        /// <summary>
        /// 按页码加载数据
        /// </summary>
        /// <param name="pageIndex">页码的值</param>
        /// <param name="pageSize">页记录数</param>
        /// <param name="data">显示加载的页码中数据的实际内容</param>
        /// <param name="total">记录总数</param>
        /// <param name="markAsExported">加载数据同时是否标记为已经导出</param>
        public void LoadNotExportedDataPaged(int pageIndex, int pageSize, DataSet data, ref int total, bool markAsExported)
        {
            ResultModel<ExportData> exportData = null;
           
            for (int i = 1; i <= 3; i ++)
            {
                try
                {
                    // Same flow as LoadDataPaged, against the not-yet-exported endpoint, and it
                    // also adds one table per call.
                    exportData = DataExportApiWrapper.GetNotExportAllZIPData(TokenManager.CachedToken,
                        this.TaskId, pageIndex, pageSize, markAsExported);
                    if (exportData!= null)
                    {
                        if (ErrorMessage.Success.Equals(exportData.Error, StringComparison.OrdinalIgnoreCase))
                        {
							if (exportData.Data != null && exportData.Data.DataList != null)
							{
								data.Tables.Add(exportData.Data.DataList.Copy());
								total = exportData.Data.Total;
								break;
							}
							else
							{
								string description = "该任务可能出现了数据断序的问题，导致无法获取到数据,但不影响后续正常的数据导出，请联系客服处理！";
								throw new BrokenSequenceException(description);
							}
                        }
                        else
                        {
                            throw new ServerException(string.Format("Error:{0}, Error_Description:{1}", exportData.Error, exportData.Error_Description));
                        }
                    }
                    else
                    {
                        throw new Exception("获取数据失败");
                    }
                }
				catch (BrokenSequenceException)
				{
					throw;
				}
                catch (Exception ex)
                {
					if (i == 3)
					{
						if (ex is InternetException)
						{
							throw new NetworkException(ex.Message);
						}
						throw;
					}
					continue;
                }
            }
        }


        /// <summary>
        /// 当导出完成以后，调用改接口
        /// </summary>
        public void ExportFinished()
        {
            UpdateExportedFilesOfTask();
        }

        /// <summary>
        /// 更新线上任务的已下载信息
        /// </summary>
        public void UpdateExportedFilesOfTask()
        {
            // There is nothing to update without a task id.
            if (string.IsNullOrEmpty(TaskId))
            {
                return;
            }
            // The wrapper retries this call with pauses and throws after its last failure.
            ErrorMessage message = DataExportApiWrapper.UpdateExportedFilesOfAllDataTask(TokenManager.CachedToken, TaskId);

        }

        /// <summary>
        /// 获取schema的信息，主要取Column生成初步数据集
        /// </summary>
        /// <returns></returns>
        public List<DataColumn> GetSchema(SourceType sourceType)
        {
			List<DataColumn> columns = new List<DataColumn>();
			try
			{
				Common.RetryOperation.Instance.Retry(() =>
				{
					ResultModel<ExportData> data = null;
					// Only the first page of 10 records is requested, with markAsExported false,
					// so probing the schema marks nothing as exported.
					if (sourceType == SourceType.Server)
						data = DataExportApiWrapper.GetAllZIPData(TokenManager.CachedToken, this.TaskId, 1, 10, false);
					else if (sourceType == SourceType.ServerAndNotExported)
						data = DataExportApiWrapper.GetNotExportAllZIPData(TokenManager.CachedToken, this.TaskId, 1, 10, false);
					if (data != null
						&& ErrorMessage.Success.Equals(data.Error, StringComparison.OrdinalIgnoreCase))
					{
						if (data.Data != null && data.Data.DataList != null)
						{
							// These are the DataColumn objects of the reply's table, not copies.
							foreach (DataColumn column in data.Data.DataList.Columns)
							{
								columns.Add(column);
							}
						}
					}
					else
					{
						// A source type other than AllData or NotExportedData leaves data null and
						// lands here.
						throw new Exception(data == null ? "获取数据失败" :
							string.Format("Error:{0}, Error_Description:{1}", data.Error, data.Error_Description));
					}
				}, false);
			}
			catch(Exception ex)
			{
				// Failures are reported, not thrown, so the caller gets the columns collected so
				// far, which is empty when no reply succeeded, but never null.
				GlobalCache.ReportException(ex);
			}
            return columns;
        }


		/// <summary>
		/// 拷贝源表格中数据到目标表格中去
		/// </summary>
		/// <param name="dataSet"></param>
		/// <param name="sourceDt"></param>
		private static void CopyDataFromTable(DataSet dataSet, DataTable sourceDt)
		{
			// Nothing is copied for a null target, a null source or a source without rows.
			if (dataSet == null || sourceDt == null || sourceDt.Rows.Count < 1)
			{
				return;
			}
			DataTable dt = sourceDt.Copy();
			if (dataSet.Tables.Count == 0)
			{
				// The first copy becomes table 0 with its schema; later sources only add rows to
				// it.
				dataSet.Tables.Add(dt);
			}
			else
			{
				foreach (DataRow dr in dt.Rows)
				{
					// ImportRow copies each row's values into table 0, keeping its row state.
					dataSet.Tables[0].ImportRow(dr);
				}
			}
		}

        #endregion

        #region 任务断点续传
        /// <summary>
        /// 获取一个任务已经下载到第几个文件
        /// </summary>
        /// <param name="taskId">任务Id</param>
        /// <returns></returns>
        public int GetTaskExportedFileIndex(string taskId)
        {
            var task = _taskStorage.Get(taskId);
            if(task == null)
            {
                // -1 means no progress is stored, the same value DeleteTaskExportStatus writes.
                return -1;
            }
            else
            {
                return task.FileIndexCloudData;
            }
        }

        /// <summary>
        /// 更新一个任务的已下载文件index
        /// </summary>
        /// <param name="taskId">任务Id</param>
        /// <param name="fileIndex">已下载的文件Index</param>
        public void UpdateTaskExportedFileIndex(string taskId, int fileIndex)
        {
            _taskStorage.UpdateTaskExportedFileIndexCloud(taskId, fileIndex);
        }

        /// <summary>
        /// 删除任务的导出状态
        /// </summary>
        /// <param name="taskId"></param>
        public void DeleteTaskExportStatus(string taskId)
        {
            // Resets the stored index to -1, the value GetTaskExportedFileIndex uses for no
            // progress.
            _taskStorage.UpdateTaskExportedFileIndexCloud(taskId, -1);
        }

        /// <summary>
        /// 插入任务的已下载文件序列
        /// </summary>
        /// <param name="taskId">任务Id</param>
        /// <param name="fileIndex">已下载文件序列</param>
        public void InsertTaskExportedFileIndex(string taskId, int fileIndex)
        {
            // Uses the same storage call as UpdateTaskExportedFileIndex.
            _taskStorage.UpdateTaskExportedFileIndexCloud(taskId, fileIndex);
        }

        #endregion
    }
}
