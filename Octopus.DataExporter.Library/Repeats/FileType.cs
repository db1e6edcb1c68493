using System;

namespace Octopus.DataExporter.Library.Enum
{
    /// <summary>
    /// 文件类型
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// Excel2003
        /// </summary>
        Excel2003 = 0,
        /// <summary>
        /// Excel2007
        /// </summary>
        Excel2007 = 1,
        /// <summary>
        /// CSV
        /// </summary>
        CSV = 2
    }
}
