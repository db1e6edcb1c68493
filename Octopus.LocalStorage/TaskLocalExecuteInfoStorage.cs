/*
 * Keeps per-task progress in one SQLite table of the shared database. The base class is given the
 * database file, its password and CreateTable, and the two methods read a task's row or set its
 * cloud export position, both by task id.
 */
using System.Data;
using System.Linq;
using Dapper;
using Octopus.Common.Storage;
using Octopus.LocalStorage.Entities;

namespace Octopus.LocalStorage
{
    public interface ITaskLocalExecuteInfoStorage
    {
        TaskLocalExecuteInfo Get(string taskId);
        void UpdateTaskExportedFileIndexCloud(string taskId, int fileIndex);
    }

    /// <summary>
    /// Progress of a task's runs and exports, one row per task id.
    /// </summary>
    public class TaskLocalExecuteInfoStorage : SqlLiteStorage, ITaskLocalExecuteInfoStorage
    {
        private const string _tableName = "TaskLocalExecuteInfo";

        public TaskLocalExecuteInfoStorage()
            : base(SqlLiteSetting.DatabaseFile, SqlLiteSetting.DatabasePassword, CreateTable)
        {
        }

        public TaskLocalExecuteInfo Get(string taskId)
        {
            // The table name is formatted in from the constant and the id is passed as a
            // parameter; a task with no row gives FirstOrDefault's default.
            return Query<TaskLocalExecuteInfo>(string.Format("SELECT * FROM {0} WHERE Id = @Id", _tableName), new { Id = taskId }).FirstOrDefault();
        }

        /// <summary>
        /// Keeps the position of the cloud data export; the task's row is made when it has none.
        /// </summary>
        public void UpdateTaskExportedFileIndexCloud(string taskId, int fileIndex)
        {
            // Both statements run in one call: INSERT OR IGNORE adds a row with the column
            // defaults only when the Id is new, so the UPDATE always finds a row to set.
            Execute(string.Format(@"INSERT OR IGNORE INTO {0} (Id) VALUES (@Id);
                UPDATE {0} SET FileIndexCloudData = @FileIndex WHERE Id = @Id", _tableName), new { Id = taskId, FileIndex = fileIndex });
        }

        private static void CreateTable(IDbConnection connection)
        {
            connection.Execute(string.Format(@"CREATE TABLE IF NOT EXISTS {0}
                (
                    Id                  NVARCHAR(40) PRIMARY KEY,
                    Status              INT NOT NULL DEFAULT 0,
                    FileIndex           INT NOT NULL DEFAULT 0,
                    CanExportCount      INT NOT NULL DEFAULT 0,
                    ExtractDataTotal    INT NOT NULL DEFAULT 0,
                    DuplicatedCount     INT NOT NULL DEFAULT 0,
                    FileIndexCloudData  INT NOT NULL DEFAULT -1
                )", _tableName));
        }
    }
}
