using System;

namespace Octopus.DataExporter.Library.Model
{
    /// <summary>
    /// 模式
    /// </summary>
    public enum ExportMode
    {
        /// <summary>
        /// 分多个文件
        /// </summary>
        Multi = 0,

        /// <summary>
        /// 合成一个文件
        /// </summary>
        Single = 1
    }
}
