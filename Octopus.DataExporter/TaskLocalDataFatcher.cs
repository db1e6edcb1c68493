using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;
using Octopus.LocalStorage;
using Octopus.Models;
using Octopus.Plugin.Management;

namespace Octopus.DataExporter
{
    /// <summary>
    /// Reads the rows that a local run of the task stored, one row per task file whose contents
    /// are a JSON object of field names and values.
    /// </summary>
    public class TaskLocalDataFatcher : ITaskDataFetcher
    {
        private readonly bool _excludeDuplicate;
        private readonly ITaskFileStorage _storage = new TaskFileStorage();

        public TaskLocalDataFatcher(bool excludeDuplicate, string taskId)
        {
            _excludeDuplicate = excludeDuplicate;
            TaskId = taskId;
        }

        public string TaskId { get; set; }

        /// <summary>pageIndex starts at 1, as for the remote data.</summary>
        public void LoadDataPaged(int pageIndex, int pageSize, DataSet data, ref int total, bool markAsExported)
        {
            total = _storage.Count(TaskId, TaskFileStatus.New);
            if (_excludeDuplicate)
            {
                total -= _storage.DuplicatedCountInTask(TaskId, TaskFileStatus.New);
            }
            var table = new DataTable();
            foreach (var file in _storage.GetFiles(TaskId, TaskFileStatus.New, (pageIndex - 1) * pageSize, pageSize, _excludeDuplicate))
            {
                var row = JObject.Parse(Encoding.UTF8.GetString(file.Contents));
                foreach (var field in row.Properties().Where(p => !table.Columns.Contains(p.Name)))
                {
                    table.Columns.Add(field.Name);
                }
                var dataRow = table.NewRow();
                foreach (var field in row.Properties())
                {
                    dataRow[field.Name] = field.Value.ToString();
                }
                table.Rows.Add(dataRow);
            }
            data.Tables.Add(table);
        }

        /// <summary>Local rows are not marked as exported, so these are all of them.</summary>
        public void LoadNotExportedDataPaged(int pageIndex, int pageSize, DataSet data, ref int total, bool markAsExported)
        {
            LoadDataPaged(pageIndex, pageSize, data, ref total, markAsExported);
        }

        /// <summary>The local files stay, for later exports.</summary>
        public void ExportFinished()
        {
        }

        /// <summary>A local export keeps no position; -1 means none.</summary>
        public int GetTaskExportedFileIndex(string taskId)
        {
            return -1;
        }

        public void UpdateTaskExportedFileIndex(string taskId, int fileIndex)
        {
        }

        public void DeleteTaskExportStatus(string taskId)
        {
        }

        public void InsertTaskExportedFileIndex(string taskId, int fileIndex)
        {
        }

        public void UpdateExportedFilesOfTask()
        {
        }

        public List<DataColumn> GetSchema(SourceType sourceType)
        {
            var data = new DataSet();
            int total = 0;
            LoadDataPaged(1, 10, data, ref total, false);
            return data.Tables[0].Columns.Cast<DataColumn>().Select(c => new DataColumn(c.ColumnName)).ToList();
        }
    }
}
