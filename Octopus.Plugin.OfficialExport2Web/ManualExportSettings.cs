using System;
using System.Collections.Generic;

namespace Octopus.Plugin.OfficialExport2Web
{
    /// <summary>
    /// Saved settings for manual export. The class is serializable so the whole settings object,
    /// including its list of field mappings, can be stored and read back.
    /// </summary>
    [Serializable]
    public class ManualExportSettings
    {
        /// <summary>
        /// 接口地址
        /// </summary>
        public string ApiAddress { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 类别ID
        /// </summary>
        public string CategoryId { get; set; }

        /// <summary>
        /// 数据映射
        /// </summary>
        public List<DataMapping> Mappings { get; set; }
    }
}
