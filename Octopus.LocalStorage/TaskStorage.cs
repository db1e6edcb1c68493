/*
 * Keeps one row per task in the SQLite TaskLocalInfo table, keyed by TaskId, so that local edits
 * can be found and sent again. SaveTaskInfo and SaveTaskXoml stamp LocalLastUpdate with the local
 * time, and SetTaskSyncedToServer stamps LastSyncedToServer. GetRecoverTasks compares the two
 * stamps to pick tasks whose latest local change has no later sync. CreateTable is handed to the
 * SqlLiteStorage base and builds the table when it is missing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using JetBrains.Annotations;
using Octopus.API.SDK;
using Octopus.Common.Storage;
using Octopus.LocalStorage.Entities;

namespace Octopus.LocalStorage
{
    public class TaskStorage : SqlLiteStorage, ITaskStorage
    {
        /// <summary>
        /// Shared column list for GetRecoverTasks and GetTaskInfo; it includes LastSyncedToServer,
        /// which SaveTaskInfo never writes.
        /// </summary>
        string _selectSql = @"Select [TaskId],[TaskGroupId],[TaskName],[TaskType],[Status]
                        ,[Xoml],[Description],[UserId],[DisableMapReduce],[DisableImage]
                        ,[UseMobileAgent],[SupplementEnable],[WorkFlowType],[AdBlockEnable]
                        ,[Author],[OptimizationType],[LocalLastUpdate],[IsNewTask],[IsSampleTask],[LastSyncedToServer] ";
        private static readonly string _taskTableName = "TaskLocalInfo";

        public TaskStorage()
            : base(SqlLiteSetting.DatabaseFile, SqlLiteSetting.DatabasePassword, CreateTable)
        {
        }

        /// <summary>
        /// REPLACE removes any existing row with the same TaskId before inserting.
        /// LastSyncedToServer is not in the column list, so a saved task comes back with
        /// LastSyncedToServer null and counts as unsynced in GetRecoverTasks.
        /// </summary>
        public void SaveTaskInfo(TaskInfo taskInfo, bool isNewTask, bool isSampleTask)
        {
            var sql = $@"REPLACE INTO {_taskTableName}([TaskId],[TaskGroupId],[TaskName],[TaskType],[Status]
                        ,[Xoml],[Description],[UserId],[DisableMapReduce],[DisableImage]
                        ,[UseMobileAgent],[SupplementEnable],[WorkFlowType],[AdBlockEnable]
                        ,[Author],[OptimizationType]
                        ,[LocalLastUpdate],[IsNewTask],[IsSampleTask]) 
                        Values(@TaskId,@TaskGroupId,@TaskName,@TaskType,@Status
                        ,@Xoml,@Description,@UserId,@DisableMapReduce,@DisableImage
                        ,@UseMobileAgent,@SupplementEnable,@WorkFlowType,@AdBlockEnable
                        ,@Author,@OptimizationType
                        ,@LocalLastUpdate,@IsNewTask,@IsSampleTask)";

            Execute(
       sql,
       new
       {
           taskInfo.TaskId,
           taskInfo.TaskGroupId,
           taskInfo.TaskName,
           taskInfo.TaskType,
           taskInfo.Status,
           taskInfo.Xoml,
           taskInfo.Description,
           taskInfo.UserId,
           taskInfo.DisableMapReduce,
           taskInfo.DisableImage,
           taskInfo.UseMobileAgent,
           taskInfo.SupplementEnable,
           taskInfo.WorkFlowType,
           taskInfo.AdBlockEnable,
           taskInfo.Author,
           taskInfo.OptimizationType,
           LocalLastUpdate=DateTime.Now,
           IsNewTask=isNewTask,
           IsSampleTask=isSampleTask});
        }

        /// <summary>
        /// Changes only an existing row; for an unknown TaskId the UPDATE matches nothing and no
        /// row is added. Moving LocalLastUpdate forward makes an already synced task eligible for
        /// recovery again.
        /// </summary>
        public void SaveTaskXoml(string taskId, string xoml)
        {
            var sql = $@"Update {_taskTableName} Set [Xoml]=@Xoml,LocalLastUpdate=@LocalLastUpdate Where [TaskId]=@TaskId";
            Execute(sql, new {
                TaskId = taskId,
                Xoml=xoml,
                LocalLastUpdate = DateTime.Now
            });
        }

        /// <summary>
        /// A task is returned when it belongs to userId, its last local change is later than its
        /// last sync or it has never synced, and that change is less than three days before the
        /// current local time cut to the minute. For example, a change 2 days 23 hours ago
        /// qualifies, but one 3 days 1 hour ago does not.
        /// </summary>
        public List<TaskLocalInfo> GetRecoverTasks(string userId)
        {
            var sql = $@"{_selectSql} From {_taskTableName} 
                        Where UserId=@UserId and ( LastSyncedToServer<LocalLastUpdate or LastSyncedToServer is null) and julianday(strftime('%Y-%m-%d %H:%M',datetime('now','localtime'))) - julianday(LocalLastUpdate)<3 ";
            var infos = Query<TaskLocalInfo>(sql,new {
                UserId=userId
            });
            if (infos == null)
            {
                return null;
            }
            return infos.ToList();
        }


        public TaskLocalInfo GetTaskInfo(string taskId)
        {
            var sql = $@"{_selectSql} From {_taskTableName}
                        Where [TaskId]=@TaskId";
            return Get<TaskLocalInfo>(sql, new
            {
                TaskId = taskId
            });
        }

        public void RemoveTaskInfo(string taskId)
        {
            var sql = $@"Delete From {_taskTableName} Where TaskId=@TaskId";
            Execute(sql, new
            {
                TaskId=taskId
            });
        }

        /// <summary>
        /// After this call LastSyncedToServer is no longer earlier than LocalLastUpdate, so the
        /// task drops out of GetRecoverTasks until the next local save.
        /// </summary>
        public void SetTaskSyncedToServer(string taskId)
        {
            var sql = $@"Update {_taskTableName} Set LastSyncedToServer=@LastSyncedToServer 
                            Where [TaskId]=@TaskId";
            Execute(sql, new
            {
                TaskId = taskId,
                LastSyncedToServer = DateTime.Now
            });
        }

        /// <summary>
        /// The table is created only when sqlite_master lists none of that name. IsNewTask and
        /// IsSampleTask are NOT NULL, and SaveTaskInfo satisfies this by always binding both.
        /// </summary>
        private static void CreateTable([NotNull] IDbConnection connection)
        {
            var query = @"SELECT name FROM sqlite_master 
                        WHERE type = 'table' 
                            AND name = @TableName";
            if (!connection.Query(query, new
            {
                TableName = _taskTableName
            }).Any())
            {
                string sql = $@"CREATE TABLE IF NOT EXISTS {_taskTableName}([TaskId] [varchar](40) PRIMARY KEY NOT NULL,
	[TaskGroupId] [int] NULL,
	[TaskName] [nvarchar](255) NULL,
	[TaskType] [tinyint] NULL,
	[Status] [tinyint] NULL,
	[Xoml] [TEXT] NULL,
	[Description] [nvarchar](255) NULL,
	[UserId] [varchar](40) NULL,
	[DisableMapReduce] BOOLEAN NULL,
	[DisableImage] BOOLEAN NULL,
	[UseMobileAgent] BOOLEAN NULL,
	[SupplementEnable] BOOLEAN NULL,
	[WorkFlowType] [tinyint] NULL,
	[AdBlockEnable] BOOLEAN NULL,
	[Author] [varchar](40) NULL,
	[OptimizationType] [tinyint] NULL,
	[LocalLastUpdate] [DATETIME] NULL,[LastSyncedToServer] [DATETIME] NULL,[IsNewTask] BOOLEAN NOT NULL,[IsSampleTask] BOOLEAN NOT NULL)";
                connection.Execute(sql);
            }
        }
    }
}
