using System;

namespace Octopus.DataExporter.Library.Enum
{
    /// <summary>
    /// 文件源类型
    /// </summary>
    public enum SourceType
    {
        /// <summary>
        /// 本地
        /// </summary>
        Local = 0,

        /// <summary>
        /// 服务器
        /// </summary>
        Server = 1,

        /// <summary>
        /// 本地未导出
        /// </summary>
        ServerAndNotExported = 2
    }
}
