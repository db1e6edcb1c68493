/*
 * Export result holding two counts and the rows as a DataTable.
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
