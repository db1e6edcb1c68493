/*
 * Lists dialog outcomes as fixed integer codes, from None at zero up to No at seven.
 */
using System;

namespace Octopus.DataExporter.Library.Enum
{
    /// <summary>
    /// 对话框返回
    /// </summary>
    public enum DialogResult
    {
        None = 0,
        OK = 1,
        Cancel = 2,
        Abort = 3,
        Retry = 4,
        Ignore = 5,
        Yes = 6,
        No = 7
    }
}
