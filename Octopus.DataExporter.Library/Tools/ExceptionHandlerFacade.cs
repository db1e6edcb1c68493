/*
 * Sends an exception to the default error log first and then to the exception reporting service.
 */
using Octopus.ClientUtil;
using Octopus.Common;
using System;

namespace Octopus.DataExporter.Library.Tools
{

    public class ExceptionHandlerFacade
    {
        public void Process(Exception e)
        {
            Log.Default.Error(e);
            ExceptionServiceReporter.Report(e);
        }
    }


}
