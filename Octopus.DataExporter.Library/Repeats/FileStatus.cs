using System;

namespace Octopus.DataExporter.Library.Enum
{
    /// <summary>
    /// 文件状态
    /// </summary>
    public enum FileStatus
    {
        /// <summary>
        /// 新文件
        /// </summary>
        New = 1,

        /// <summary>
        /// 已导出
        /// </summary>
        Exported = 2,

        /// <summary>
        /// 已上传
        /// </summary>
        BackUped = 3
    }
}
