/*
 * Stores task files in the SQLite TaskFile table and answers per-task queries over them; each file
 * has content, a name, a status and a duplicate flag. Every query filters by TaskId and Status,
 * the leading columns of the index on TaskId, Status and IsDuplicated. CreateTable is handed to
 * the SqlLiteStorage base; it creates the table when it is missing, then passes the index check
 * and creation to Async on a connection of its own. Callers move files between states with
 * UpdateStatusOfTaskFile, page through them with GetFiles and drop them with Delete.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using Dapper;
using JetBrains.Annotations;
using Octopus.Common;
using Octopus.Common.Storage;
using Octopus.LocalStorage.Entities;

namespace Octopus.LocalStorage
{
    public class TaskFileStorage : SqlLiteStorage, ITaskFileStorage
    {
        private static readonly string _taskFileTableName = "TaskFile";

        /// <summary>
        /// The index name is the table name plus a suffix, giving
        /// TaskFile_taskid_status_isduplicated.
        /// </summary>
        private static readonly string _queryIndexName = _taskFileTableName + "_taskid_status_isduplicated";

        public TaskFileStorage()
            : base(SqlLiteSetting.DatabaseFile, SqlLiteSetting.DatabasePassword, CreateTable)
        {
        }

        public int Count(string taskId, TaskFileStatus status)
        {
            var sql = string.Format(@"SELECT Count(1) From {0} Where TaskId = @TaskId AND Status = @Status", _taskFileTableName);
            return Get<int>(sql, new
            {
                TaskId = taskId,
                Status = status
            });
        }

        /// <summary>
        /// Counts only rows flagged as duplicate; subtracting it from Count for the same task and
        /// status gives the number of rows GetFiles can return with excludeDuplicate set.
        /// </summary>
        public int DuplicatedCountInTask(string taskId, TaskFileStatus status)
        {
            var sql = string.Format(@"SELECT Count(1) From {0} 
                         Where TaskId = @TaskId AND Status = @Status AND IsDuplicated= @IsDuplicated", _taskFileTableName);
            return Get<int>(sql, new
            {
                TaskId = taskId,
                Status = status,
                IsDuplicated = true
            });
        }

        /// <summary>
        /// Distinct collapses the many exported files of one task into a single TaskId, so each
        /// task appears once.
        /// </summary>
        public List<string> GetTaskIdsFromExportedFile()
        {
            var sql = string.Format(@"SELECT Distinct TaskId From {0} Where Status = @Status", _taskFileTableName);
            return Query<string>(sql, new
            {
                Status = TaskFileStatus.Exported
            }).ToList();
        }

        /// <summary>
        /// Dapper runs the INSERT once per element of taskFiles, binding the @ parameters to that
        /// element's properties, all on one connection and transaction.
        /// </summary>
        public void SaveFiles(IEnumerable<TaskFile> taskFiles)
        {
            var sql = string.Format(@"INSERT INTO {0} (TaskId, FileId, Contents, Filename, Status, IsDuplicated) 
                         VALUES (@TaskId, @FileId, @Contents, @Filename, @Status, @IsDuplicated)", _taskFileTableName);

            using (var connection = GetOpenedConnection())
            using (var transaction = connection.BeginTransaction())
            {
                try
                {
                    connection.Execute(sql, taskFiles);
                }
                finally
                {
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// SQLite reads LIMIT offset,count, so start is the number of matching rows skipped and
        /// take is the page size; for example, start 100 and take 50 return matches 101 to 150.
        /// With excludeDuplicate set, rows whose IsDuplicated is 1 are left out.
        /// </summary>
        public List<TaskFileInfo> GetFiles(string taskId, TaskFileStatus status, int start, int take, bool excludeDuplicate = false)
        {
            string sql;
            if (excludeDuplicate)
            {
                sql = string.Format(@"SELECT FileId, Contents, Filename From {0}
                         WHERE TaskId = @TaskId 
                           AND Status = @Status 
                           AND IsDuplicated = 0
                         LIMIT @Start,@Take", _taskFileTableName);

                return
                    Query<TaskFileInfo>(sql, new
                    {
                        TaskId = taskId,
                        Status = status,
                        Start = start,
                        Take = take
                    }).ToList();
            }

            sql = string.Format(@"SELECT FileId, Contents, Filename From {0} 
                         WHERE TaskId = @TaskId AND Status = @Status 
                         LIMIT @Start,@Take", _taskFileTableName);

            return
                Query<TaskFileInfo>(sql, new
                {
                    TaskId = taskId,
                    Status = status,
                    Start = start,
                    Take = take
                }).ToList();
        }

        public void Delete(string taskId, TaskFileStatus status)
        {
            var sql = string.Format(@"DELETE FROM {0} WHERE TaskId = @TaskId AND Status = @Status", _taskFileTableName);
            Execute(sql, new
            {
                TaskId = taskId,
                Status = status
            });
        }

        /// <summary>
        /// Moves every file of the task that has statusFrom to statusTo in one statement; files in
        /// other states are untouched.
        /// </summary>
        public void UpdateStatusOfTaskFile(string taskId, TaskFileStatus statusFrom, TaskFileStatus statusTo)
        {
            var sql= string.Format(@"UPDATE {0} SET Status = @statusTo Where TaskId=@TaskId And Status=@statusFrom", _taskFileTableName);
            Execute(sql, new
            {
                TaskId = taskId,
                statusFrom = statusFrom,
                statusTo = statusTo
            });
        }

        /// <summary>
        /// Creates the table only if sqlite_master lists no table of that name. It then hands the
        /// index work to Async in every case, even when the table already existed.
        /// </summary>
        private static void CreateTable([NotNull] IDbConnection connection)
        {
            var checkTableExistQuery = @"SELECT name FROM sqlite_master WHERE type = 'table' AND name = @TableName";

            if (
                !connection.Query(checkTableExistQuery, new
                {
                    TableName = _taskFileTableName
                }).Any())
            {
                var sql = string.Format(@"CREATE TABLE {0}
                    (
                        TaskId        NVARCHAR(40)  NOT NULL,
                        FileId        NVARCHAR(40)  NOT NULL,
                        Filename      NVARCHAR(256) NOT NULL,
                        Contents      IMAGE         NOT NULL,
                        Status        INT           NOT NULL,
                        IsDuplicated  BIT           NOT NULL
                    )", _taskFileTableName);

                connection.Execute(sql);
            }

            // The index work uses a separate SQLiteConnection built from the caller's connection
            // string, not the connection passed in.
            var innerConn = new SQLiteConnection(connection.ConnectionString);
            new Async(() =>
            {
                // Disposed on every path, also when the check or the index creation throws.
                using (innerConn)
                {
                    innerConn.Open();
                    var checkIndexExistQuery = string.Format(@"SELECT 1 FROM sqlite_master WHERE type = 'index' AND name = '{0}'", _queryIndexName);
                    var isIndexExists = innerConn.Query<int>(checkIndexExistQuery, new
                    {
                        TableName = _taskFileTableName
                    }).Any();

                    // The index is created only when sqlite_master has no index of that name, so
                    // repeated runs leave an existing index in place.
                    var sql = string.Format("CREATE INDEX {0} ON {1}(TaskId,Status,IsDuplicated);", _queryIndexName,_taskFileTableName);
                    if (!isIndexExists)
                    {
                        innerConn.Execute(sql);
                    }
                    innerConn.Close();
                }
            }).Start(2 * 60 * 1000);
        }
    }
}
