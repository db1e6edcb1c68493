/*
 * Keeps per-task file contents and progress in a local SQLite database under a cache folder. File
 * rows go into the TaskFile table with flags for status, enable, duplicate and export, while
 * TaskStatus holds one integer per task and TaskExportStatus holds one file index per task. Rows
 * enter TaskFile disabled, and EnableTaskFile switches a limited number of them on. Only enabled
 * rows take part in paged reading and status moves, and duplicates are further filtered by
 * ExportEnable. Each method that reads or writes, apart from the private SaveFile, opens its own
 * connection from GetConnection, runs one statement or a short pair, and disposes the connection,
 * so no connection is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using Octopus.DataExporter.Library.Config;
using Octopus.DataExporter.Library.Enum;
using Octopus.DataExporter.Library.Model;
using Octopus.DataExporter.Library.Tools;

namespace Octopus.DataExporter
{
    /// <summary>
    /// Extends SqlLiteStorage and implements ITaskFileLocalStorage. Values in all the SQL below are
    /// bound as named parameters, while table names and paging numbers are formatted into the
    /// command text.
    /// </summary>
    public class TaskFileSqlLiteStorage : SqlLiteStorage, ITaskFileLocalStorage
    {
      
        /// <summary>
        /// CreatTable writes these three table names literally in its SQL, so each constant must
        /// stay equal to the name used there.
        /// </summary>
        private const string TaskFileTable = "TaskFile";
        private const string TaskStatusTable = "TaskStatus";
        private const string TaskExportStatusTable = "TaskExportStatus";
        private System.ServiceModel.Dispatcher.ExceptionHandler ExceptionHandler;
        /// <summary>
        /// Static initializers run in text order, so databaseFile is set before dbConnStr formats
        /// it. Reading CacheFolderPath here also creates the cache folder when the type is first
        /// used.
        /// </summary>
        private static string databaseFile = Path.Combine(CacheFolderPath, "octopuscachev3.data");
        private static string dbConnStr = string.Format("Data Source={0};Version=3; Password=YOUR_DB_PASSWORD", databaseFile);
        /// <summary>
        /// Checks for BASE_PATH\cache and creates it on every read, so the folder exists before any
        /// caller builds a path in it. CreateDirectory does nothing if the folder already exists.
        /// </summary>
        private static string CacheFolderPath
        {
            get
            {
                if (!Directory.Exists(Path.Combine(Octopus.DataExporter.Library.Enum.FileHelper.BASE_PATH, "cache")))
                {
                    System.IO.Directory.CreateDirectory(Path.Combine(Octopus.DataExporter.Library.Enum.FileHelper.BASE_PATH, "cache"));
                }

                return Path.Combine(Octopus.DataExporter.Library.Enum.FileHelper.BASE_PATH, "cache");
            }
        }
        public TaskFileSqlLiteStorage(Octopus.DataExporter.Library.Tools.ExceptionHandlerFacade exceptionHandler)
        {
            
        }
        /// <summary>
        /// Creates the three tables on first use and leaves existing ones as they are, so it can
        /// run on every start without losing data or altering an existing schema. Each table is
        /// looked up separately in sqlite_master and created only when its count is 0.
        /// </summary>
        protected override void CreatTable()
        {
            // One connection serves all three checks and creations, and it is disposed when the
            // using block ends.
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                string sql = "SELECT COUNT(*) FROM sqlite_master where type='table' and name='TaskFile'";
                using (SQLiteCommand cmdSql = new SQLiteCommand(sql, conn as SQLiteConnection))
                {
                    // SQLite returns COUNT(*) as a boxed long, and unboxing must use the exact
                    // type, so the value is unboxed to long first and then narrowed to int.
                    var count = (int)(long)cmdSql.ExecuteScalar();  
                    if (count==0)
                    {
                        StringBuilder sb = new StringBuilder();
                        // TaskFile has no primary key, so the same FileId can be stored more than
                        // once for a task. Lookups elsewhere go by TaskId and the flag columns.
                        sb.AppendLine("Create TABLE TaskFile");
                        sb.AppendLine("( ");
                        sb.AppendLine(" TaskId       NVARCHAR(40)  NOT NULL,");
                        sb.AppendLine(" FileId       NVARCHAR(100) NOT NULL,");
                        sb.AppendLine(" FileContent  IMAGE         NOT NULL,");
                        sb.AppendLine(" FileStatus   INT           NOT NULL,");
                        sb.AppendLine(" FileEnable   BIT           NOT NULL,");
                        sb.AppendLine(" IsDuplicate  BIT           NOT NULL,");
                        sb.AppendLine(" ExportEnable BIT           NOT NULL");
                        sb.AppendLine("); ");


                        // The command object is reused with new text and keeps its connection, so
                        // the CREATE runs on the same open connection as the check.
                        cmdSql.CommandText = sb.ToString();
                        cmdSql.ExecuteNonQuery();   
                    }
                }
                sql = "SELECT COUNT(*) FROM sqlite_master where type='table' and name='TaskStatus'";
                using (SQLiteCommand cmdSql = new SQLiteCommand(sql, conn as SQLiteConnection))
                {
                    var count = (int)(long)cmdSql.ExecuteScalar();  
                    if (count == 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("Create TABLE TaskStatus");
                        sb.AppendLine("( ");
                        // TaskId is the primary key here, which lets UpdateTaskStatus use REPLACE
                        // to keep exactly one status row per task.
                        sb.AppendLine(" TaskId      NVARCHAR(40) PRIMARY KEY NOT NULL,");
                        sb.AppendLine(" TaskStatus  INTEGER NOT NULL");
                        sb.AppendLine("); ");


                        cmdSql.CommandText = sb.ToString();
                        cmdSql.ExecuteNonQuery();
                    }
                }

                sql = "SELECT COUNT(*) FROM sqlite_master where type='table' and name='TaskExportStatus'";
                using (SQLiteCommand cmdSql = new SQLiteCommand(sql, conn as SQLiteConnection))
                {
                    var count = (int)(long)cmdSql.ExecuteScalar();  
                    if (count == 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.AppendLine("Create TABLE TaskExportStatus");
                        sb.AppendLine("( ");
                        // The TaskId primary key lets InsertTaskExportStatus use REPLACE, so each
                        // task has at most one stored file index.
                        sb.AppendLine(" TaskId      NVARCHAR(40) PRIMARY KEY NOT NULL,");
                        sb.AppendLine(" FileIndex  INTEGER NOT NULL");
                        sb.AppendLine("); ");


                        cmdSql.CommandText = sb.ToString();
                        cmdSql.ExecuteNonQuery();
                    }
                }
            }
        }
      

        public void SaveFile(string taskId, string file, string fileId,bool isDuplicate)
        {
            
        }

        /// <summary>
        /// Inserts one file row on a connection that the caller owns and has opened; the connection
        /// is not disposed here. New rows get FileStatus 1, FileEnable 0 and ExportEnable 1, so
        /// they stay out of GetTaskFilePaged and UpdateStatusOfTaskFile until EnableTaskFile turns
        /// them on.
        /// </summary>
        private void SaveFile(string taskId, string fileId, byte[] fileContents, IDbConnection conn,bool isDuplicate)
        {
            try
            {
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    // ExportEnable is a literal in the SQL, so only six parameters are bound.
                    cmd.CommandText = string.Format("INSERT INTO {0} (TaskId,FileId, FileContent,FileStatus,FileEnable,IsDuplicate,ExportEnable) VALUES (@TaskId,@FileId,@FileContent,@FileStatus,@FileEnable,@IsDuplicate,1)", TaskFileTable);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);

                    IDbDataParameter par2 = cmd.CreateParameter();
                    par2.ParameterName = "FileId";
                    par2.Value = fileId;
                    cmd.Parameters.Add(par2);

                    IDbDataParameter par3 = cmd.CreateParameter();
                    par3.ParameterName = "FileContent";
                    par3.Value = fileContents;
                    cmd.Parameters.Add(par3);

                    IDbDataParameter par4 = cmd.CreateParameter();
                    par4.ParameterName = "FileStatus";
                    par4.Value = 1;
                    cmd.Parameters.Add(par4);


                    IDbDataParameter par5 = cmd.CreateParameter();
                    par5.ParameterName = "FileEnable";
                    par5.Value = 0;
                    cmd.Parameters.Add(par5);

                    IDbDataParameter par6 = cmd.CreateParameter();
                    par6.ParameterName = "IsDuplicate";
                    // Booleans are stored as 1 or 0 to match the IsDuplicate=1 filters in
                    // CountDuplicate and SetDuplicateFileExportEnable.
                    par6.Value = isDuplicate ? 1 : 0;
                    cmd.Parameters.Add(par6);
                   
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception exp)
            {
                // Any failure, such as a closed connection or a NULL value for a NOT NULL column,
                // goes to a new ExceptionHandlerFacade and is not rethrown, so the caller cannot
                // tell whether the row was written.
                new ExceptionHandlerFacade().Process(exp);
            }
        }

        /// <summary>
        /// Returns every row of the task in the given status regardless of FileEnable or
        /// ExportEnable, unlike GetTaskFilePaged. FileName is always "No Name" because the table
        /// has no name column. The as casts give null instead of throwing if a column value is not
        /// a string or byte array. An unknown task gives an empty list.
        /// </summary>
        public List<Octopus.DataExporter.Library.Model.FileInfoEntity> GetFileOfTask(string taskId, FileStatus fileStatus)
        {
            List<Octopus.DataExporter.Library.Model.FileInfoEntity> files = new List<FileInfoEntity>();
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    
                    cmd.CommandText = string.Format("SELECT * From {0} Where TaskId = @TaskId AND FileStatus=@FileStatus", TaskFileTable);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);
                    IDbDataParameter par2 = cmd.CreateParameter();
                    par2.ParameterName = "FileStatus";
                    // FileStatus is stored as its int value, so the enum is cast before it is
                    // compared.
                    par2.Value = (int)fileStatus;
                    cmd.Parameters.Add(par2);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        Octopus.DataExporter.Library.Model.FileInfoEntity file = new FileInfoEntity();
                        file.FileId = reader["FileId"] as string;
                        file.FileName = "No Name";
                        file.FileBody = reader["FileContent"] as byte[];
                        files.Add(file);
                    }
                }
            }
            return files;
        }
        /// <summary>
        /// Counts the task's rows in the given status that were saved with isDuplicate true. Enable
        /// flags are ignored, so this number can exceed the total that GetTaskFilePaged reports.
        /// </summary>
        public int CountDuplicate(string taskId, FileStatus fileStatus)
        {
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {

                    cmd.CommandText = string.Format("SELECT Count(1) From {0} Where TaskId = @TaskId AND FileStatus=@FileStatus AND IsDuplicate=1", TaskFileTable);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);
                    IDbDataParameter par2 = cmd.CreateParameter();
                    par2.ParameterName = "FileStatus";
                    par2.Value = (int)fileStatus;
                    cmd.Parameters.Add(par2);
                    // COUNT comes back as a long. Going through ToString and int.Parse turns it
                    // into an int, and a count above int.MaxValue would throw OverflowException.
                    return int.Parse(cmd.ExecuteScalar().ToString());
                }
            }
        }
       
        /// <summary>
        /// Counts the task's rows in the given status with no flag filters, and returns 0 when none
        /// match.
        /// </summary>
        public int Count(string taskId, FileStatus fileStatus)
        {
            int count = 0;
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    
                    cmd.CommandText = string.Format("SELECT Count(1) From {0} Where TaskId = @TaskId AND FileStatus=@FileStatus", TaskFileTable);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);
                    IDbDataParameter par2 = cmd.CreateParameter();
                    par2.ParameterName = "FileStatus";
                    par2.Value = (int)fileStatus;
                    cmd.Parameters.Add(par2);
                    count = int.Parse(cmd.ExecuteScalar().ToString());
                }
            }
            return count;
        }

        /// <summary>
        /// Removes only the task's file rows that are in one status. The TaskStatus and
        /// TaskExportStatus rows for the task stay.
        /// </summary>
        public void Delete(string taskId, FileStatus fileStatus)
        {
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("Delete From {0} Where TaskId = @TaskId AND FileStatus=@FileStatus", TaskFileTable);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);
                    IDbDataParameter par2 = cmd.CreateParameter();
                    par2.ParameterName = "FileStatus";
                    par2.Value = (int)fileStatus;
                    cmd.Parameters.Add(par2);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Explicit interface implementation, so it can only be called through an
        /// ITaskFileLocalStorage reference. It returns 0 when the task has no TaskStatus row,
        /// because ExecuteScalar then gives null and the default value is kept.
        /// </summary>
        int ITaskFileLocalStorage.GetTaskStatus(string taskId)
        {
            int taskStatus = 0;
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    
                    
                    cmd.CommandText = string.Format("SELECT TaskStatus From {0} Where TaskId = @TaskId", TaskStatusTable);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);

                    object o = cmd.ExecuteScalar();
                    if (o != null)
                    {
                        taskStatus = int.Parse(cmd.ExecuteScalar().ToString());
                    } 
                }
            }

            return taskStatus;
        }

        /// <summary>
        /// Records status 10 for the task through UpdateTaskStatus, replacing any earlier value.
        /// </summary>
        public void ExportFinished(string taskId)
        {
            this.UpdateTaskStatus(taskId, 10);
        }

        /// <summary>
        /// Records status 5 for the task through UpdateTaskStatus in the same way.
        /// </summary>
        public void StartLocalExtract(string taskId)
        {
            this.UpdateTaskStatus(taskId, 5);
        }

        /// <summary>
        /// Returns one page of the task's rows that are in the given status and have both
        /// FileEnable and ExportEnable set, and writes the number of all such rows to total.
        /// pageIndex is one-based and values below 1 count as 1. With pageIndex 3 and pageSize 20
        /// the offset is 40, so rows 41 to 60 are read; pageIndex 0 or 1 gives offset 0.
        /// </summary>
        public List<Octopus.DataExporter.Library.Model.FileInfoEntity> GetTaskFilePaged(string taskId, int pageIndex, int pageSize, FileStatus fileStatus, ref int total)
        {
             List<Octopus.DataExporter.Library.Model.FileInfoEntity> result = new  List<FileInfoEntity>();
            int index = Math.Max(pageIndex - 1, 0);
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    // In SQLite, LIMIT a,b means skip a rows and take b. Both numbers are
                    // formatted into the SQL rather than bound. The query has no ORDER BY, so the
                    // rows on each page follow SQLite's scan order, which the query does not fix.
                    cmd.CommandText = string.Format("SELECT * From {0} Where TaskId = @TaskId AND FileStatus=@FileStatus AND FileEnable=1 AND ExportEnable=1 limit {1},{2}", TaskFileTable, index * pageSize, pageSize);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);
                    IDbDataParameter par2 = cmd.CreateParameter();
                    par2.ParameterName = "FileStatus";
                    par2.Value = (int)fileStatus;
                    cmd.Parameters.Add(par2);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        Octopus.DataExporter.Library.Model.FileInfoEntity file = new FileInfoEntity();
                        file.FileBody = reader["FileContent"] as byte[];
                        file.FileId = reader["FileId"] as string;
                        result.Add(file);
                    }
                }
                // The second command uses the same filters without LIMIT, so total covers all
                // pages. For example, 45 matching rows with pageSize 20 means three pages, the
                // last holding 5 rows.
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("SELECT Count(1) From {0} Where TaskId = @TaskId AND FileStatus=@FileStatus AND FileEnable=1 AND ExportEnable=1", TaskFileTable);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);
                    IDbDataParameter par2 = cmd.CreateParameter();
                    par2.ParameterName = "FileStatus";
                    par2.Value = (int)fileStatus;
                    cmd.Parameters.Add(par2);
                    total = int.Parse(cmd.ExecuteScalar().ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// REPLACE deletes any existing row with the same TaskId primary key and inserts the new
        /// one, so this works whether or not the task already has a status.
        /// </summary>
        public void UpdateTaskStatus(string taskId, int status)
        {
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("REPLACE INTO {0} (TaskId,TaskStatus) VALUES (@TaskId,@TaskStatus)", TaskStatusTable);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);
                    IDbDataParameter par2 = cmd.CreateParameter();
                    par2.ParameterName = "TaskStatus";
                    par2.Value = status;
                    cmd.Parameters.Add(par2);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Moves the task's enabled rows from statusFrom to statusTo in one statement. Rows with
        /// FileEnable 0 keep their status, and if no row matches, nothing changes.
        /// </summary>
        public void UpdateStatusOfTaskFile(string taskId, FileStatus statusFrom, FileStatus statusTo)
        {
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("UPDATE {0} SET FileStatus = @NewStatus Where TaskId=@TaskId And FileStatus=@OldStatus AND FileEnable=1",TaskFileTable);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);
                    IDbDataParameter par2 = cmd.CreateParameter();
                    par2.ParameterName = "OldStatus";
                    par2.Value = (int)statusFrom;
                    cmd.Parameters.Add(par2);
                    IDbDataParameter par3 = cmd.CreateParameter();
                    par3.ParameterName = "NewStatus";
                    par3.Value = (int)statusTo;
                    cmd.Parameters.Add(par3);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Returns the stored file index for the task, or -1 when it has no TaskExportStatus row,
        /// so callers can tell a missing record from index 0.
        /// </summary>
        public int GetTaskExportStatus(string taskId)
        {
            int index =-1;
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("SELECT FileIndex From {0} Where TaskId = @TaskId", TaskExportStatusTable);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);
                    object o = cmd.ExecuteScalar();
                    if (o != null)
                    {
                        index = int.Parse(cmd.ExecuteScalar().ToString());

                    }
                }
            }
            return index;
        }
        /// <summary>
        /// This is a plain UPDATE, so nothing is written if the task has no row yet. The row must
        /// first be created by InsertTaskExportStatus.
        /// </summary>
        public void UpdateTaskExportStatus(string taskId, int fileIndex)
        {
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("UPDATE {0} SET FileIndex = @FileIndex Where TaskId=@TaskId ", TaskExportStatusTable);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);
                    IDbDataParameter par2 = cmd.CreateParameter();
                    par2.ParameterName = "FileIndex";
                    par2.Value = fileIndex;
                    cmd.Parameters.Add(par2);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Removes the task's export index row, after which GetTaskExportStatus returns -1 again.
        /// </summary>
        public void DeleteTaskExportStatus(string taskId)
        {
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("Delete From {0} Where TaskId = @TaskId", TaskExportStatusTable);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);
                    cmd.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Uses REPLACE on the TaskId primary key, so the same call creates the first row and
        /// overwrites an existing index.
        /// </summary>
        public void InsertTaskExportStatus(string taskId, int fileIndex)
        {
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("REPLACE into {0} (TaskId,FileIndex) VALUES (@TaskId,@FileIndex) ", TaskExportStatusTable);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);
                    IDbDataParameter par2 = cmd.CreateParameter();
                    par2.ParameterName = "FileIndex";
                    par2.Value = fileIndex;
                    cmd.Parameters.Add(par2);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Switches FileEnable on for up to count rows of the task that are still off. The subquery
        /// picks the FileIds, and the outer UPDATE sets every row whose FileId is among them. With
        /// count 5 and three disabled rows, all three are chosen. count is formatted into the SQL,
        /// and a negative value means no limit in SQLite. Without ORDER BY, SQLite decides which
        /// rows are picked.
        /// </summary>
        public void EnableTaskFile(string taskId,int count)
        {
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("UPDATE {0} SET FileEnable = 1 Where FileId IN (SELECT FileId FROM {0} WHERE TaskId=@TaskId AND FileEnable=0 limit 0,{1})",
                        TaskFileTable, count);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Sets ExportEnable on or off for all of the task's duplicate rows at once. Because
        /// GetTaskFilePaged requires ExportEnable=1, turning it off hides duplicates from paging
        /// without deleting them, while Count and GetFileOfTask still see them.
        /// </summary>
        public void SetDuplicateFileExportEnable(string taskId, bool enable)
        {
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("UPDATE {0} SET ExportEnable = @ExportEnable Where TaskId=@TaskId AND IsDuplicate = 1",
                        TaskFileTable);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);
                    IDbDataParameter par2 = cmd.CreateParameter();
                    par2.ParameterName = "ExportEnable";
                    par2.Value = enable ? 1 : 0;
                    cmd.Parameters.Add(par2);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Counts the task's rows, in any status, that still have FileEnable 0. This is the pool
        /// that EnableTaskFile draws from.
        /// </summary>
        public int GetUnPaiedCount(string taskId)
        {
            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("Select Count(1) from {0} where TaskId=@TaskId And FileEnable=0",TaskFileTable);
                    IDbDataParameter par = cmd.CreateParameter();
                    par.ParameterName = "TaskId";
                    par.Value = taskId;
                    cmd.Parameters.Add(par);
                    return int.Parse(cmd.ExecuteScalar().ToString());
                }
            }
        }

        /// <summary>
        /// Returns each TaskId that has at least one TaskFile row with FileStatus 2, listed once
        /// because of DISTINCT. Tasks that appear only in TaskStatus are not returned.
        /// </summary>
        public List<string> LoadTasks()
        {
            List<string> taskIds = new List<string>();

            using (IDbConnection conn = GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {

                    cmd.CommandText = string.Format("SELECT Distinct TaskId From {0} Where FileStatus=@FileStatus ", TaskFileTable);
                    IDbDataParameter par2 = cmd.CreateParameter();
                    par2.ParameterName = "FileStatus";
                    par2.Value = 2;
                    cmd.Parameters.Add(par2);
                    var reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        taskIds.Add(reader["TaskId"] as string);
                    }
                }
            }
            return taskIds;
        }
    }
}
