/*
 * Export result with two counts, Total and CurrentTotal, and a list of FileDataInfo entries.
 */
using System.Collections.Generic;

namespace Octopus.API.SDK.Entities
{
    public class ExportZIPDataResult
    {
        public int Total { get; set; }
        public int CurrentTotal { get; set; }
        public List<FileDataInfo> DataList { get; set; }
    }
}
