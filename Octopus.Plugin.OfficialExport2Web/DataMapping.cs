using System;

namespace Octopus.Plugin.OfficialExport2Web
{
    /// <summary>
    /// 定义数据映射
    /// </summary>
    [Serializable]
    public class DataMapping
    {
        /// <summary>
        /// 源字段名称
        /// </summary>
        public string SourceField { get; set; }

        /// <summary>
        /// 目标字段名称
        /// </summary>
        public string TargetField { get; set; }
    }
}
