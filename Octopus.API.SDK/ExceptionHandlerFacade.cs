/*
 * Records a failure twice: first in the local log, then as an ExceptionInfo posted to the report
 * service. The local entry is written before the report is tried, so a network fault during
 * reporting still leaves it.
 */
using System;
using Octopus.API.SDK;
using Octopus.Common;

namespace Octopus.SDK
{
    /// <summary>
    /// Logs an exception, then reports it to the exception service; a failed report is only logged.
    /// </summary>
    public static class ExceptionHandlerFacade
    {
        public static void Process(Exception ex, string appVersion, string module, string userId)
        {
            Log.Default.Error(ex);
            try
            {
                var info = new ExceptionInfo
                {
                    Timestamp = DateTime.Now,
                    UserId = userId,
                    Module = module,
                    AppVersion = appVersion,
                    ExceptionType = ex.GetType().FullName,
                    ExceptionMessage = ex.Message,
                    ExceptionStack = ex.StackTrace
                };
                // Sent with no token; any exception from the post is caught below, so a failed
                // report does not leave Process.
                HttpHelper.Post<ExceptionInfo, ErrorMessage>(Constants.ReportExceptionBaseUrl + "/api/exception/report", info, null);
            }
            catch (Exception reportError)
            {
                Log.Default.Error(reportError);
            }
        }
    }
}
