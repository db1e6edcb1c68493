namespace Octopus.DataExporter.Library.Model
{
    /// <summary>
    /// 数据包品类
    /// </summary>
    public class DataPackageCategoryEntity
    {
        /// <summary>
        /// 品类编号
        /// </summary>
        public string CategoryId { get; set; }

        /// <summary>
        /// 品类名称
        /// </summary>
        public string CategoryName { get; set; }
    }
}
