/*
 * Describes a data package: sent inside AddDataPackage and returned inside CheckSchemaResult, with
 * append and update flags, category, name, description, picture, preview, price, row count and
 * status.
 */
namespace Octopus.API.SDK
{
    public class DataPackageEntity
    {
        public bool AppendEnable { get; set; }
        public string Category { get; set; }
        public string DataPackageId { get; set; }
        public string DataPackageName { get; set; }
        public string Description { get; set; }
        public string Picture { get; set; }
        public string PreviewData { get; set; }
        public int Price { get; set; }
        public int RowSize { get; set; }
        public int Status { get; set; }
        public bool UpdateDataEnable { get; set; }
    }
}
