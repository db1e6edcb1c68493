/*
 * Wraps the export endpoints over HttpHelper: both page reads share one query built by GetPage,
 * and the two update calls post the task id to the matching endpoint with "/UpdateExportedFiles"
 * appended. Every call takes the caller's token, and nothing is kept between calls.
 */
namespace Octopus.API.SDK
{
    /// <summary>
    /// Client for the data export endpoints: a task's rows page by page, all or those not yet
    /// exported, and marking them exported.
    /// </summary>
    public class DataExport
    {
        public ResultModel<ExportData> GetAllData(TokenData token, string taskId, int pageIndex, int pageSize, bool markAsExported)
        {
            return GetPage(Constants.Export_GetAllDataURL, token, taskId, pageIndex, pageSize, markAsExported);
        }

        public ResultModel<ExportData> GetNotExportData(TokenData token, string taskId, int pageIndex, int pageSize, bool markAsExported)
        {
            return GetPage(Constants.Export_GetNotExportedDataURL, token, taskId, pageIndex, pageSize, markAsExported);
        }

        public ErrorMessage UpdateExportedFilesOfAllDataTask(TokenData token, string taskId)
        {
            // The body is form-encoded text, so the task id is escaped to keep characters such as
            // & or = from splitting it into extra fields.
            return HttpHelper.Post<ErrorMessage>(Constants.Export_GetAllDataURL + "/UpdateExportedFiles", "taskId=" + System.Uri.EscapeDataString(taskId), token);
        }

        public ErrorMessage UpdateExportedFilesOfNotExportedDataTask(TokenData token, string taskId)
        {
            return HttpHelper.Post<ErrorMessage>(Constants.Export_GetNotExportedDataURL + "/UpdateExportedFiles", "taskId=" + System.Uri.EscapeDataString(taskId), token);
        }

        private static ResultModel<ExportData> GetPage(string url, TokenData token, string taskId, int pageIndex, int pageSize, bool markAsExported)
        {
            // pageIndex and pageSize go through unchanged, and the bool is written by its
            // ToString, as True or False.
            return HttpHelper.Get<ResultModel<ExportData>>(string.Format("{0}?taskId={1}&pageIndex={2}&pageSize={3}&markAsExported={4}",
                url, System.Uri.EscapeDataString(taskId), pageIndex, pageSize, markAsExported), token);
        }
    }
}
