/*
 * Hands a caught exception to LogHelper, which logs its full ToString text, stack trace included,
 * at error level.
 */
using System;

using Octopus.DataExporter.Library.Tools;

namespace Octopus.DataExporter.Library.Tools
{
    public class ExceptionHandlerFacade
    {
        #region 打印错误日志并写日记

        /// <summary>
        /// 处理
        /// </summary>
        /// <param name="e"></param>
        public void Process(Exception e)
        {
            LogHelper.LogError(e);
        }

        #endregion
    }
}
