/*
 * Holds extracted rows as a DataTable, with Total and CurrentTotal counts as in TaskPage.
 */
using System.Data;

namespace Octopus.Models.Task
{
    public class TaskDataInfo
    {

        public int Total { get; set; }
        public int CurrentTotal { get; set; }
        public DataTable DataSource { get; set; }
    }
}
