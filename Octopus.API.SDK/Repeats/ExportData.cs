/*
 * Paged export result holding a total, the current count and rows as a DataTable.
 */
using System.Data;

namespace Octopus.API.SDK
{
    public class ExportData
    {
        public int Total { get; set; }
        public int CurrentTotal { get; set; }
        public DataTable DataList { get; set; }
    }
}
