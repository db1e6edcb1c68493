namespace Octopus.DataExporter.Library.Model
{
    /// <summary>
    /// 数据文件
    /// </summary>
    public class FileInfoEntity
    {
        /// <summary>
        /// 文件body
        /// </summary>
        public byte[] FileBody { get; set; }

        /// <summary>
        /// 文件ID
        /// </summary>
        public string FileId { get; set; }

        /// <summary>
        /// 文件名称
        /// </summary>
        public string FileName { get; set; }

    }
}
