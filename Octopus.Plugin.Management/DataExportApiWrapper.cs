/*
 * Static wrappers around one shared data-export API client. The two page getters report any
 * exception and rethrow it without retrying, leaving retries to their callers. The two update
 * calls retry on their own, pausing 500 ms between attempts. Every exception seen is reported
 * through GlobalCache, including those that are later retried.
 */
using Octopus.API.SDK;
using Octopus.SDK;
using System;
using System.Threading;

namespace Octopus.Plugin.Management
{
    public class DataExportApiWrapper
    {
        /// <summary>
        /// Counts retries after the first attempt, so an update is tried up to four times.
        /// </summary>
        private const int MaxRetry = 3;
        private const int WaitingMilliseconds = 500;

        /// <summary>
        /// One client instance shared by all calls.
        /// </summary>
        private static DataExport DataExportAPI = new DataExport();

        public DataExportApiWrapper()
        { 
        }

        public static ResultModel<ExportData> GetAllZIPData(TokenData token, string taskID, int pageIndex, int pageSize, bool markAsExported)
        {
            ResultModel<ExportData> result = new ResultModel<ExportData>();
            try
            {
                result = DataExportAPI.GetAllData(token, taskID, pageIndex, pageSize, markAsExported);
            }
            catch (Exception ex)
            {
                GlobalCache.ReportException(ex);
                throw ex;
            }
            return result;
        }

        public static ResultModel<ExportData> GetNotExportAllZIPData(TokenData token, string taskID, int pageIndex, int pageSize, bool markAsExported)
        {
            ResultModel<ExportData> result = null;
            try
            {
                result = DataExportAPI.GetNotExportData(token, taskID, pageIndex, pageSize, markAsExported);
                
            }
            catch (Exception ex)
            {
                GlobalCache.ReportException(ex);
                throw ex;
            }
            return result;
        }

        public static ErrorMessage UpdateExportedFilesOfAllDataTask(TokenData token, string taskID)
        {
            int count = 0;
            ErrorMessage result = null;
            while(true)
            {
                try
                {
                    result = DataExportAPI.UpdateExportedFilesOfAllDataTask(token, taskID);
                    // The first call that returns, whatever its error code, ends the loop; only
                    // exceptions are retried.
                    break;
                }
                catch (Exception ex)
                {
                    GlobalCache.ReportException(ex);
                    // Trace: failures at count 0, 1 and 2 each sleep 500 ms, and the fourth
                    // failure, at count 3, is thrown after about 1.5 s of waiting in all.
                    if (count >= MaxRetry)
                    {
                        throw ex;
                    }
                    count ++;
                    Thread.Sleep(WaitingMilliseconds);
                }
            }
            return result;
        }

        public static ErrorMessage UpdateExportedFilesOfNotExportedDataTask(TokenData token, string taskID)
        {
            int count = 0;
            ErrorMessage result = null;
            while (true)
            {
                try
                {
                    // Same retry scheme as above, for the not-exported-data task.
                    result = DataExportAPI.UpdateExportedFilesOfNotExportedDataTask(token, taskID);
                    break;
                }
                catch (Exception ex)
                {
                    GlobalCache.ReportException(ex);
                    if (count >= MaxRetry)
                    {
                        throw ex;
                    }
                    count++;
                    Thread.Sleep(WaitingMilliseconds);
                }
            }
            return result;
        }
    }
}
