/*
 * Keeps export-job files in a local SQLite database with four tables: compressed file rows with a
 * status and flags, one status per job, one export position per job, and one paid-file count per
 * job. Files come in through the save methods as New, not enabled, and export-enabled. Later calls
 * work on whole sets of rows chosen by job and status: they move statuses, toggle duplicates,
 * count rows and delete them. Paging of New files is capped by the job's paid count in TaskEnable,
 * so that row must exist first; ResetTaskEnable or GetTaskEnableCount creates it. Each method
 * opens its own connection, and only the save methods take the shared static lock.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Octopus.Common;
using Octopus.DataExporter.Library.Enum;
using Octopus.DataExporter.Library.Model;
using Octopus.DataExporter.Library.Tools;

namespace Octopus.DataExporter.Library
{
    /// <summary>
    /// Implements ITaskFileLocalStorage on top of SqlLiteStorage, which supplies GetConnection and
    /// calls back into the table-creation overrides.
    /// </summary>
    public class TaskFileSqlLiteStorage : SqlLiteStorage, ITaskFileLocalStorage
    {
        /// <summary>
        /// These table names are put into the SQL strings below. CreatTable writes the same names
        /// directly into its literals, so renaming a table means changing both places.
        /// </summary>
        private const string TaskFileTable = "TaskFile";
        private const string TaskStatusTable = "TaskStatus";
        private const string TaskExportStatusTable = "TaskExportStatus";
        private const string TaskEnableTable = "TaskEnable";

        /// <summary>
        /// Static, so one lock is shared by every instance in the process. Only the SaveFile paths
        /// take it; reads, updates and deletes run without it.
        /// </summary>
        private static Object _lockObj = new Object();

        public TaskFileSqlLiteStorage()
        {
        }

        /// <summary>
        /// Returns an empty string because CreatTable below builds the schema itself, one table at
        /// a time.
        /// </summary>
        public override string GetCreateTableCmd()
        {
            return "";
        }

        /// <summary>
        /// For each of the four tables, counts matching entries in sqlite_master and issues CREATE
        /// only when the count is 0. Running it against an existing database keeps the data, but it
        /// never alters a table that already exists.
        /// </summary>
        protected override void CreatTable()
        {
            using (var con = GetConnection())
            {
                con.Open();
                var sql = "SELECT COUNT(*) FROM sqlite_master where type='table' and name='TaskFile'";
                using (var cmd =
                    new System.Data.SQLite.SQLiteCommand(sql, (System.Data.SQLite.SQLiteConnection)con))
                {
                    // SQLite returns COUNT(*) as a boxed Int64, and unboxing needs the exact type,
                    // so it is cast to Int64 before narrowing to int.
                    var ret = (int)(Int64)cmd.ExecuteScalar();
                    if (ret == 0)
                    {
                        var sb = new StringBuilder();
                        sb.AppendLine("Create TABLE TaskFile");
                        sb.AppendLine("( ");
                        // TaskFile has no primary key or unique constraint, so the same TaskId and
                        // FileId pair can be inserted more than once.
                        sb.AppendLine(" TaskId       NVARCHAR(40)  NOT NULL,");
                        sb.AppendLine(" FileId       NVARCHAR(100) NOT NULL,");
                        // SQLite accepts these SQL Server style type names and keeps the byte
                        // array as a blob; BIT columns hold the 0 and 1 values written below.
                        sb.AppendLine(" FileContent  IMAGE         NOT NULL,");
                        sb.AppendLine(" FileStatus   INT           NOT NULL,");
                        sb.AppendLine(" FileEnable   BIT           NOT NULL,");
                        sb.AppendLine(" IsDuplicate  BIT           NOT NULL,");
                        sb.AppendLine(" ExportEnable BIT           NOT NULL");
                        sb.AppendLine("); ");
                        cmd.CommandText = sb.ToString();
                        cmd.ExecuteNonQuery();
                    }
                }

                sql = "SELECT COUNT(*) FROM sqlite_master where type='table' and name='TaskStatus'";
                using (var cmd =
                    new System.Data.SQLite.SQLiteCommand(sql, (System.Data.SQLite.SQLiteConnection)con))
                {
                    var ret = (int)(Int64)cmd.ExecuteScalar();
                    if (ret == 0)
                    {
                        var sb = new StringBuilder();
                        sb.AppendLine("Create TABLE TaskStatus");
                        sb.AppendLine("( ");
                        // TaskId is the primary key here, which is what makes the REPLACE INTO in
                        // UpdateTaskStatus act as an insert-or-overwrite per job.
                        sb.AppendLine(" TaskId      NVARCHAR(40) PRIMARY KEY NOT NULL,");
                        sb.AppendLine(" TaskStatus  INTEGER NOT NULL");
                        sb.AppendLine("); ");
                        cmd.CommandText = sb.ToString();
                        cmd.ExecuteNonQuery();
                    }
                }

                sql = "SELECT COUNT(*) FROM sqlite_master where type='table' and name='TaskExportStatus'";
                using (var cmd =
                    new System.Data.SQLite.SQLiteCommand(sql, (System.Data.SQLite.SQLiteConnection)con))
                {
                    var ret = (int)(Int64)cmd.ExecuteScalar();
                    if (ret == 0)
                    {
                        var sb = new StringBuilder();
                        sb.AppendLine("Create TABLE TaskExportStatus");
                        sb.AppendLine("( ");
                        // The primary key on TaskId lets InsertTaskExportStatus use REPLACE to
                        // create or overwrite the single position row for a job.
                        sb.AppendLine(" TaskId      NVARCHAR(40) PRIMARY KEY NOT NULL,");
                        sb.AppendLine(" FileIndex  INTEGER NOT NULL");
                        sb.AppendLine("); ");
                        cmd.CommandText = sb.ToString();
                        cmd.ExecuteNonQuery();
                    }
                }

                sql = "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name='TaskEnable'";
                using (var cmd =
                    new System.Data.SQLite.SQLiteCommand(sql, (System.Data.SQLite.SQLiteConnection)con))
                {
                    var ret = (int)(Int64)cmd.ExecuteScalar();
                    if (ret == 0)
                    {
                        var sb = new StringBuilder();
                        sb.AppendLine("Create TABLE TaskEnable");
                        sb.AppendLine("( ");
                        // One row per job holding the running total of paid files; ResetTaskEnable
                        // overwrites it and UpdateTaskEnableCount adds to it.
                        sb.AppendLine(" TaskId         NVARCHAR(40) PRIMARY KEY NOT NULL,");
                        sb.AppendLine(" EnableCount    INTEGER NOT NULL");
                        sb.AppendLine("); ");
                        cmd.CommandText = sb.ToString();
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Compresses the file at the given path into an archive at level 9 and then inserts it as
        /// a new row for the job.
        /// </summary>
        public void SaveFile(string taskId, string file, string fileId, bool isDuplicate)
        {
            // The lock is held across compression as well as the insert, so concurrent savers wait
            // for each other's zipping too.
            lock (_lockObj)
            {
                var bodyBytes = CompressHelper.ZipFiles(new List<string> { file }, 9);
                using (var con = GetConnection())
                {
                    con.Open();
                    using (var cmd = con.CreateCommand())
                    {
                        SaveFile(taskId, fileId, bodyBytes, cmd, isDuplicate);
                    }
                }
            }
        }

        /// <summary>
        /// Inserts every file on one connection, one transaction and one reused command,
        /// compressing each file inside the loop. The commit is in finally, so rows inserted before
        /// an exception are committed before the exception leaves the method.
        /// </summary>
        public void SaveFileBatch(List<TaskFileEntity> taskFiles)
        {
            lock (_lockObj)
            {
                using (var con = GetConnection())
                {
                    con.Open();
                    using (var trans = con.BeginTransaction())
                    {
                        try
                        {
                            using (var cmd = con.CreateCommand())
                            {
                                foreach (var file in taskFiles)
                                {
                                    var bodyBytes = CompressHelper.ZipFiles(new List<string> { file.File }, 9);
                                    SaveFile(file.TaskId, file.FileId, bodyBytes, cmd, file.IsDuplicate);
                                }

                            }
                        }
                        finally
                        {
                            trans.Commit();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared insert used by both public save methods. It writes FileStatus New, FileEnable 0
        /// and ExportEnable 1, and stores the caller's duplicate flag as 1 or 0.
        /// </summary>
        private void SaveFile(string taskId, string fileId, byte[] fileContents, IDbCommand cmd, bool isDuplicate)
        {
            try
            {
                // C# Monitor locks are re-entrant, so taking _lockObj again here does not block
                // callers that already hold it.
                lock (_lockObj)
                {
                    // ExportEnable is fixed at 1 in the SQL, so every new row shows up in the
                    // export paging queries unless SetDuplicateFileExportEnable later clears it
                    // for duplicates.
                    cmd.CommandText = $"INSERT INTO {TaskFileTable} (TaskId,FileId, FileContent,FileStatus,FileEnable,IsDuplicate,ExportEnable) VALUES (@TaskId,@FileId,@FileContent,@FileStatus,@FileEnable,@IsDuplicate,1)";
                    // A batch reuses the command, so the previous file's values go first.
                    cmd.Parameters.Clear();

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var param1 = cmd.CreateParameter();
                    param1.ParameterName = "FileId";
                    param1.Value = fileId;
                    cmd.Parameters.Add(param1);

                    var param2 = cmd.CreateParameter();
                    param2.ParameterName = "FileContent";
                    param2.Value = fileContents;
                    cmd.Parameters.Add(param2);

                    var param3 = cmd.CreateParameter();
                    param3.ParameterName = "FileStatus";
                    param3.Value = (int)FileStatus.New;
                    cmd.Parameters.Add(param3);

                    var param4 = cmd.CreateParameter();
                    param4.ParameterName = "FileEnable";
                    // New rows start with FileEnable 0, which is the state EnableTaskFile selects
                    // when it marks paid files.
                    param4.Value = 0;
                    cmd.Parameters.Add(param4);

                    var param5 = cmd.CreateParameter();
                    param5.ParameterName = "IsDuplicate";
                    param5.Value = isDuplicate ? 1 : 0;
                    cmd.Parameters.Add(param5);

                    cmd.ExecuteNonQuery();
                }
            }
            catch (SQLiteException ex)
            {
                // Only SQLiteException is caught, logged and swallowed, so a failed row does not
                // stop a batch. Other exception types still propagate to the caller.
                Log.Default.Error(ex);
            }
        }

        /// <summary>
        /// Returns every row of the job with the given status, whatever its FileEnable, IsDuplicate
        /// or ExportEnable flags. The body is still the compressed bytes.
        /// </summary>
        public List<FileEntity> GetFileOfTask(string taskId, FileStatus fileStatus)
        {
            var files = new List<FileEntity>();

            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"SELECT * From {TaskFileTable} Where TaskId = @TaskId AND FileStatus=@FileStatus";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var param1 = cmd.CreateParameter();
                    param1.ParameterName = "FileStatus";
                    param1.Value = (int)fileStatus;
                    cmd.Parameters.Add(param1);

                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        // No file name is stored in the table, so a fixed placeholder name is
                        // filled in.
                        var file = new FileEntity
                        {
                            FileId = reader["FileId"] as string,
                            FileName = "No Name",
                            FileBody = reader["FileContent"] as byte[],
                        };

                        files.Add(file);
                    }
                }
            }

            return files;
        }

        /// <summary>
        /// Counts the job's rows in the given status whose IsDuplicate flag is 1, ignoring
        /// ExportEnable.
        /// </summary>
        public int CountDuplicate(string taskId, FileStatus fileStatus)
        {
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"SELECT Count(1) From {TaskFileTable} Where TaskId = @TaskId AND FileStatus=@FileStatus AND IsDuplicate=1";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var param1 = cmd.CreateParameter();
                    param1.ParameterName = "FileStatus";
                    param1.Value = (int)fileStatus;
                    cmd.Parameters.Add(param1);

                    // COUNT comes back as a boxed Int64, so it is turned into text and parsed to
                    // int.
                    return int.Parse(cmd.ExecuteScalar().ToString());
                }
            }
        }

        /// <summary>
        /// Counts all of the job's rows in the given status, whatever their flags.
        /// </summary>
        public int Count(string taskId, FileStatus fileStatus)
        {
            var count = 0;
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"SELECT Count(1) From {TaskFileTable} Where TaskId = @TaskId AND FileStatus=@FileStatus";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var param1 = cmd.CreateParameter();
                    param1.ParameterName = "FileStatus";
                    param1.Value = (int)fileStatus;
                    cmd.Parameters.Add(param1);

                    count = int.Parse(cmd.ExecuteScalar().ToString());
                }
            }

            return count;
        }

        /// <summary>
        /// Removes the job's file rows in the given status only. The job's status, export position
        /// and paid count rows are left in place.
        /// </summary>
        public void Delete(string taskId, FileStatus fileStatus)
        {
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"Delete From {TaskFileTable} Where TaskId = @TaskId AND FileStatus=@FileStatus";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var param1 = cmd.CreateParameter();
                    param1.ParameterName = "FileStatus";
                    param1.Value = (int)fileStatus;
                    cmd.Parameters.Add(param1);

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the stored status as an int, or 0 when the job has no row in TaskStatus.
        /// </summary>
        int ITaskFileLocalStorage.GetTaskStatus(string taskId)
        {
            var taskStatus = 0;
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"SELECT TaskStatus From {TaskStatusTable} Where TaskId = @TaskId";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var result = cmd.ExecuteScalar();
                    if (result != null)
                    {
                        taskStatus = int.Parse(cmd.ExecuteScalar().ToString());
                    }
                }
            }

            return taskStatus;
        }

        /// <summary>
        /// Records the job as Successful through the same insert-or-overwrite as UpdateTaskStatus.
        /// </summary>
        public void ExportFinished(string taskId)
        {
            UpdateTaskStatus(taskId, (int)TaskStatus.Successful);
        }

        /// <summary>
        /// Records the job as LocalExtractByLoader, replacing any earlier status.
        /// </summary>
        public void StartLocalExtract(string taskId)
        {
            UpdateTaskStatus(taskId, (int)TaskStatus.LocalExtractByLoader);
        }

        /// <summary>
        /// New files page through the paid-limited query. Exported and BackUped files page through
        /// the plain query. Any other status returns an empty list and leaves total unchanged.
        /// </summary>
        public List<FileEntity> GetTaskFilePaged(string taskId, int pageIndex, int pageSize, FileStatus fileStatus, ref int total)
        {
            switch (fileStatus)
            {
                case FileStatus.New:
                    return GetTaskFilePagedForExport(taskId, pageIndex, pageSize, fileStatus, ref total);
                case FileStatus.Exported:
                case FileStatus.BackUped:
                    return GetTaskFilePagedExported(taskId, pageIndex, pageSize, fileStatus, ref total);
                default:
                    return new List<FileEntity>();
            }
        }

        /// <summary>
        /// Returns one page of the job's export-enabled rows in the given status and sets total to
        /// the number of all such rows, so the caller can work out the page count.
        /// </summary>
        public List<FileEntity> GetTaskFilePagedExported(string taskId, int pageIndex, int pageSize, FileStatus fileStatus, ref int total)
        {
            var files = new List<FileEntity>();

            // Page numbers are 1-based, and 0 or negative values fall back to the first page.
            // Example: pageIndex 3 with pageSize 20 gives index 2 and offset 40.
            var underlinePageIndex = Math.Max(pageIndex - 1, 0);

            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    // SQLite's LIMIT offset,count form. With the example above it reads LIMIT
                    // 40,20, which is rows 41 to 60 of the filtered set in SQLite's scan order,
                    // since there is no ORDER BY.
                    cmd.CommandText = $"SELECT * From {TaskFileTable} Where TaskId = @TaskId AND FileStatus=@FileStatus AND ExportEnable=1 limit {underlinePageIndex * pageSize},{pageSize}";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var param1 = cmd.CreateParameter();
                    param1.ParameterName = "FileStatus";
                    param1.Value = (int)fileStatus;
                    cmd.Parameters.Add(param1);

                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        var file = new FileEntity
                        {
                            FileBody = reader["FileContent"] as byte[],
                            FileId = reader["FileId"] as string
                        };

                        files.Add(file);
                    }
                }

                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"SELECT Count(1) From {TaskFileTable} Where TaskId = @TaskId AND FileStatus=@FileStatus AND ExportEnable=1";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var param1 = cmd.CreateParameter();
                    param1.ParameterName = "FileStatus";
                    param1.Value = (int)fileStatus;
                    cmd.Parameters.Add(param1);

                    // Counted with the same filters as the page query, but without LIMIT.
                    total = int.Parse(cmd.ExecuteScalar().ToString());
                }
            }

            return files;
        }

        /// <summary>
        /// Pages New, export-enabled rows but never past the job's paid count. Total is set to that
        /// count rather than to the number of stored rows.
        /// </summary>
        public List<FileEntity> GetTaskFilePagedForExport(string taskId, int pageIndex, int pageSize, FileStatus fileStatus, ref int total)
        {
            var files = new List<FileEntity>();

            var underlinePageIndex = Math.Max(pageIndex - 1, 0);

            using (var con = GetConnection())
            {
                con.Open();

                using (var cmd = con.CreateCommand())
                {
                    // Reads the job's paid count. The TaskEnable row is expected to exist, because
                    // ExecuteScalar gives null when it does not.
                    cmd.CommandText = $"SELECT EnableCount FROM {TaskEnableTable} WHERE TaskId = @TaskId";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    total = int.Parse(cmd.ExecuteScalar().ToString());
                }

                // With nothing paid, no rows are read and an empty page is returned, with total
                // left at the paid count.
                if (total <= 0) return files;

                // Shrinks the last page so the pages end at the paid count. Example: 25 paid,
                // pageSize 10, pageIndex 3 gives offset 20 and takeCount Min(25-20, 10) = 5, so
                // only 5 rows come back even if more are stored.
                var takeCount = Math.Min(total - underlinePageIndex * pageSize,pageSize);
                // A page at or past the paid count is empty; SQLite reads a negative limit as none.
                if (takeCount <= 0) return files;

                using (var cmd = con.CreateCommand())
                {
                    // Rows are chosen by status and ExportEnable only, not by FileEnable, so the
                    // cap above is the only link to the paid count.
                    cmd.CommandText = $"SELECT * From {TaskFileTable} WHERE TaskId = @TaskId AND FileStatus=@FileStatus AND ExportEnable=1 limit {underlinePageIndex * pageSize},{takeCount}";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var param1 = cmd.CreateParameter();
                    param1.ParameterName = "FileStatus";
                    param1.Value = (int)fileStatus;
                    cmd.Parameters.Add(param1);

                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        var file = new FileEntity
                        {
                            FileBody = reader["FileContent"] as byte[],
                            FileId = reader["FileId"] as string
                        };

                        files.Add(file);
                    }
                }
            }

            return files;
        }

        /// <summary>
        /// Writes the job's status with REPLACE INTO. This creates the row for a new job or
        /// overwrites it, relying on TaskId being the primary key.
        /// </summary>
        public void UpdateTaskStatus(string taskId, int status)
        {
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"REPLACE INTO {TaskStatusTable} (TaskId,TaskStatus) VALUES (@TaskId,@TaskStatus)";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var param1 = cmd.CreateParameter();
                    // The constant's value, TaskStatus, is also the name of the @TaskStatus
                    // placeholder in the SQL above, so it binds the status value.
                    param1.ParameterName = TaskStatusTable;
                    param1.Value = status;
                    cmd.Parameters.Add(param1);


                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Moves every row of the job from one status to another in a single UPDATE, for example
        /// from New to Exported after export. Rows in other statuses are not touched.
        /// </summary>
        public void UpdateStatusOfTaskFile(string taskId, FileStatus statusFrom,FileStatus statusTo)
        {
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"UPDATE {TaskFileTable} SET FileStatus = @NewStatus Where TaskId=@TaskId And FileStatus=@OldStatus ";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var param1 = cmd.CreateParameter();
                    param1.ParameterName = "OldStatus";
                    param1.Value = (int)statusFrom;
                    cmd.Parameters.Add(param1);

                    var param2 = cmd.CreateParameter();
                    param2.ParameterName = "NewStatus";
                    param2.Value = (int)statusTo;
                    cmd.Parameters.Add(param2);


                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the stored export position, or -1 when the job has no row, so callers can tell a
        /// missing record from position 0.
        /// </summary>
        public int GetTaskExportStatus(string taskId)
        {
            var exportStatus = -1;
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"SELECT FileIndex From {TaskExportStatusTable} Where TaskId = @TaskId";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var value = cmd.ExecuteScalar();
                    if (value != null)
                    {
                        exportStatus = int.Parse(cmd.ExecuteScalar().ToString());
                    }
                }
            }

            return exportStatus;
        }

        /// <summary>
        /// Changes only an existing row. If the job has no row yet, nothing is written, so
        /// InsertTaskExportStatus has to run first.
        /// </summary>
        public void UpdateTaskExportStatus(string taskId, int fileIndex)
        {
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"UPDATE {TaskExportStatusTable} SET FileIndex = @FileIndex Where TaskId=@TaskId ";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var param1 = cmd.CreateParameter();
                    param1.ParameterName = "FileIndex";
                    param1.Value = fileIndex;
                    cmd.Parameters.Add(param1);


                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Removes the job's export position, after which GetTaskExportStatus returns -1 again.
        /// </summary>
        public void DeleteTaskExportStatus(string taskId)
        {
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"Delete From {TaskExportStatusTable} Where TaskId = @TaskId";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);


                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Creates the position row or overwrites the existing one with REPLACE, keyed by the
        /// TaskId primary key.
        /// </summary>
        public void InsertTaskExportStatus(string taskId, int fileIndex)
        {
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"REPLACE into {TaskExportStatusTable} (TaskId,FileIndex) VALUES (@TaskId,@FileIndex) ";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var param1 = cmd.CreateParameter();
                    param1.ParameterName = "FileIndex";
                    param1.Value = fileIndex;
                    cmd.Parameters.Add(param1);


                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Sets FileEnable to 1 on up to count of the job's rows that still have FileEnable 0.
        /// There is no ORDER BY, so which rows are picked depends on SQLite's scan order.
        /// </summary>
        public void EnableTaskFile(string taskId,int count)
        {
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText =
                        $"UPDATE {TaskFileTable} SET FileEnable = 1 Where rowid IN (SELECT rowid FROM {TaskFileTable}"+
                        " WHERE TaskId=@TaskId AND FileEnable=0 limit 0,"+ count + ")";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Sets ExportEnable to 1 or 0 on every duplicate row of the job, whatever its status. The
        /// paging queries filter on ExportEnable=1, so clearing it hides duplicates from export
        /// pages and from the exported total.
        /// </summary>
        public void SetDuplicateFileExportEnable(string taskId,bool enable)
        {
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"UPDATE {TaskFileTable} SET ExportEnable = @ExportEnable Where TaskId=@TaskId AND IsDuplicate = 1";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var param1 = cmd.CreateParameter();
                    param1.ParameterName = "ExportEnable";
                    param1.Value = enable?1:0;
                    cmd.Parameters.Add(param1);

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Computes how many of the job's New files are not yet covered by its paid count. Example:
        /// 30 New files and 20 paid gives 10; 15 New files and 20 paid gives Max(-5, 0) = 0.
        /// </summary>
        public int GetUnPaiedCount(string taskId)
        {
            var fileCount = 0;
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"SELECT COUNT(1) FROM {TaskFileTable} WHERE TaskId=@TaskId AND FileStatus={(int)FileStatus.New}";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    fileCount = int.Parse(cmd.ExecuteScalar().ToString());
                }
            }

            // Called after the first connection has been disposed. It also creates a zero
            // TaskEnable row if the job has none.
            var totalPaid = GetTaskEnableCount(taskId);

            return Math.Max(fileCount - totalPaid,0);
        }

        /// <summary>
        /// Lists each distinct job ID that has at least one BackUped file, in no set order.
        /// </summary>
        public List<string> LoadTasks()
        {
            var tasks = new List<string>();
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"SELECT Distinct TaskId From {TaskFileTable} Where FileStatus=@FileStatus ";

                    var param1 = cmd.CreateParameter();
                    param1.ParameterName = "FileStatus";
                    param1.Value = (int)FileStatus.BackUped;
                    cmd.Parameters.Add(param1);

                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        tasks.Add(reader["TaskId"] as string);
                    }
                }
            }
            return tasks;
        }

        /// <summary>
        /// Sets the job's paid count to 0 with REPLACE, creating the row if it is missing and
        /// wiping any existing total.
        /// </summary>
        public void ResetTaskEnable(string taskId)
        {
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText =
                        $"REPLACE INTO {TaskEnableTable} (TaskId,EnableCount) VALUES (@TaskId,0) ";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Adds the given amount to the stored total rather than replacing it. Example: a stored 20
        /// plus 5 becomes 25. If the job has no row, the UPDATE matches nothing and the count stays
        /// absent.
        /// </summary>
        public void UpdateTaskEnableCount(string taskId,int enableCount)
        {
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText =
                        $"UPDATE {TaskEnableTable} SET EnableCount = EnableCount + @EnableCount WHERE TaskId = @TaskId ";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var param1 = cmd.CreateParameter();
                    param1.ParameterName = "EnableCount";
                    param1.Value = enableCount;
                    cmd.Parameters.Add(param1);

                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the job's paid count. When the row is missing, it calls ResetTaskEnable on a
        /// second connection to create it with 0 and returns 0.
        /// </summary>
        public int GetTaskEnableCount(string taskId)
        {
            var enableCount = 0;
            using (var con = GetConnection())
            {
                con.Open();
                using (var cmd = con.CreateCommand())
                {
                    cmd.CommandText = $"SELECT EnableCount From {TaskEnableTable} Where TaskId = @TaskId";

                    var param0 = cmd.CreateParameter();
                    param0.ParameterName = "TaskId";
                    param0.Value = taskId;
                    cmd.Parameters.Add(param0);

                    var result = cmd.ExecuteScalar();
                    if (result != null) enableCount = int.Parse(cmd.ExecuteScalar().ToString()); else ResetTaskEnable(taskId);
                }
            }

            return enableCount;
        }
    }
}
