using System.Collections.Generic;

namespace Octopus.API.SDK.Entities
{
    /// <summary>
    /// 导出数据信息
    /// </summary>
    public class ExportZIPDataResultModel
    {
        /// <summary>
        /// 数据总量
        /// </summary>
        public int Total { get; set; }
        /// <summary>
        /// 当前数据量
        /// </summary>
        public int CurrentTotal { get; set; }
        /// <summary>
        /// 文件列表
        /// </summary>
        public List<FileEntity> DataList { get; set; }
    }

    /// <summary>
    /// 文件信息
    /// </summary>
    public class FileEntity
    {
        /// <summary>
        /// 文件ID
        /// </summary>
        public string FileId { get; set; }
        /// <summary>
        /// 文件Base64
        /// </summary>
        public string FileBody { get; set; }

        /// <summary>
        /// 唯一码
        /// </summary>
        public string UniqueCode { get; set; }
    }
}
