/*
 * Wraps four data-export service calls, made through one shared static DataExport client, in the
 * same retry loop. Each call is attempted, and any exception is passed to the global exception
 * handler. The call is then repeated after a 500 ms pause until it succeeds or the retry budget is
 * spent, at which point the exception is rethrown. A result that comes back without throwing, even
 * a null or error one, is returned unchanged, and callers check its error fields themselves.
 */
using System.Threading;
using System.ServiceModel.Channels;
using Octopus.API.SDK;

namespace Octopus.DataExporter
{
    public class DataExportApiWrapper
    {
        /// <summary>
        /// Single client shared by all four methods and by every thread that calls them.
        /// </summary>
        static DataExport DataExportAPI = new DataExport();
        /// <summary>
        /// Counts retries, not attempts: with 3, a call is tried at most four times before the
        /// exception escapes.
        /// </summary>
        private const int MaxRetry = 3;
        /// <summary>
        /// Pause between attempts, blocking the calling thread; four failed attempts spend 3 × 500
        /// = 1500 ms sleeping.
        /// </summary>
        private const int WaitingMilliseconds = 500;

        public static ResultModel<ExportData> GetAllZIPData(TokenData token, string taskID, int pageIndex, int pageSize, bool isExporting)
        {
            // tryCount is checked before it is incremented, so the fourth failure, when tryCount
            // is already 3, is the one that is rethrown.
            int tryCount = 0;
            ResultModel<ExportData> result = null;

            while (true)
            {
                try
                {
                    result = DataExportAPI.GetAllZipData(token, taskID, pageIndex, pageSize, isExporting);
                }
                catch (System.Exception ex)
                {
                    // Every failure is logged, including the retried ones, so one call can log up
                    // to four exceptions.
                    GlobalCache.ExceptionHandler.Process(ex);
                    if (tryCount >= MaxRetry)
                    {
                        throw ex;
                    }
                    tryCount++;
                    Thread.Sleep(WaitingMilliseconds);
                    continue;
                }
                // Reached only when the call returned without throwing; an error carried inside
                // the result is not retried.
                break;
            }

            return result;
        }


        /// <summary>
        /// Same retry loop as GetAllZIPData, but calls GetNotExportZipData.
        /// </summary>
        public static ResultModel<ExportData> GetNotExportAllZIPData(TokenData token, string taskID, int pageIndex, int pageSize, bool isExporting)
        {
            int tryCount = 0;
            ResultModel<ExportData> result = null;

            while (true)
            {
                try
                {
                    result = DataExportAPI.GetNotExportZipData(token, taskID, pageIndex, pageSize, isExporting);
                }
                catch (System.Exception ex)
                {
                    GlobalCache.ExceptionHandler.Process(ex);
                    if (tryCount >= MaxRetry)
                    {
                        throw ex;
                    }
                    tryCount++;
                    Thread.Sleep(WaitingMilliseconds);
                    continue;
                }
                break;
            }

            return result;
        }


        /// <summary>
        /// Same retry loop around UpdateExportedFilesOfAllDataTask, which takes only the token and
        /// task id.
        /// </summary>
        public static ErrorMessage UpdateExportedFilesOfAllDataTask(TokenData token, string taskID)
        {
            int tryCount = 0;
            ErrorMessage result = null;

            while (true)
            {
                try
                {
                    result = DataExportAPI.UpdateExportedFilesOfAllDataTask(token, taskID);
                }
                catch (System.Exception ex)
                {
                    GlobalCache.ExceptionHandler.Process(ex);
                    if (tryCount >= MaxRetry)
                    {
                        throw ex;
                    }
                    tryCount++;
                    Thread.Sleep(WaitingMilliseconds);
                    continue;
                }
                break;
            }

            return result;
        }


        /// <summary>
        /// Same retry loop around UpdateExportedFilesOfNotExportedDataTask.
        /// </summary>
        public static ErrorMessage UpdateExportedFilesOfNotExportedDataTask(TokenData token, string taskID)
        {
            int tryCount = 0;
            ErrorMessage result = null;

            while (true)
            {
                try
                {
                    result = DataExportAPI.UpdateExportedFilesOfNotExportedDataTask(token, taskID);
                }
                catch (System.Exception ex)
                {
                    GlobalCache.ExceptionHandler.Process(ex);
                    if (tryCount >= MaxRetry)
                    {
                        throw ex;
                    }
                    tryCount++;
                    Thread.Sleep(WaitingMilliseconds);
                    continue;
                }
                break;
            }

            return result;
        }

    }
}
