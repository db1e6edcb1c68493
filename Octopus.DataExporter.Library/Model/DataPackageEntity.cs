namespace Octopus.DataExporter.Library.Model
{
    /// <summary>
    /// 数据包
    /// </summary>
    public class DataPackageEntity
    {
        /// <summary>
        /// 可增量上架(true：可增量上架  false:不可增量上架)
        /// </summary>
        public bool AppendEnable { get; set; }

        /// <summary>
        /// 是否可修改数据(true：可修改数据  false:不可修改数据)
        /// </summary>
        public bool UpdateDataEnable { get; set; }

        /// <summary>
        /// 数据包
        /// </summary>
        public string Category { get; set; }

        /// <summary>
        /// 数据包ID
        /// </summary>
        public string DataPackageId { get; set; }

        /// <summary>
        /// 数据包名称
        /// </summary>
        public string DataPackageName { get; set; }

        /// <summary>
        /// 简介
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// 图片
        /// </summary>
        public byte[] Picture { get; set; }

        /// <summary>
        /// 预览数据
        /// </summary>
        public string PreviewData { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public int Price { get; set; }

        /// <summary>
        /// 数据申请行数
        /// </summary>
        public int RowSize { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int Status { get; set; }


    }

}
