/*
 * Password-protected SQLite storage queried through Dapper. The constructor makes sure the
 * database file exists, recreating it if creation fails, then runs the caller's setup action on an
 * open connection. Every method opens its own connection and disposes it when done. Only Execute
 * and file creation take the lock, which is static and so shared by all instances in the process.
 * ExecuteTransaction commits a caller's batch as one unit or rolls it back.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace Octopus.Common.Storage
{
    /// <summary>
    /// 提供SQLite本地存储功能
    /// </summary>
    public class SqlLiteStorage
    {
        /// <summary>
        /// Static, so writes through Execute are serialized across every SqlLiteStorage object, not
        /// per file.
        /// </summary>
        private static readonly object _lockObject = new object();
        private readonly string _databaseFile;
        private readonly string _password;
        private readonly string _connectionString;

        /// <summary>
        /// 构造一个SqlLiteStorage对象，会在构造函数中自动创建数据库文件和相关的表
        /// </summary>
        /// <param name="databaseFile">数据库文件路径</param>
        /// <param name="password">数据库密码</param>
        /// <param name="initAction">每次构造时用于初始化数据库的方法</param>
        public SqlLiteStorage(string databaseFile, string password, Action<SQLiteConnection> initAction)
        {
            if (string.IsNullOrEmpty(databaseFile))
                throw new ArgumentNullException("databaseFile");
            if (string.IsNullOrEmpty(password))
                throw new ArgumentNullException("password");
            _databaseFile = databaseFile;
            _password = password;
            _connectionString = string.Format("Data Source={0};Version=3;Password={1};", _databaseFile, _password);

            //创建数据库
            try
            {
                CreateDatabaseIfNotExists();
            }
            catch //可能是密码不正确修改密码，删除已有数据库文件重新创建
            {
                // Any failure deletes whatever file is at the path and tries once more; if that
                // fails too, the constructor throws.
                System.IO.File.Delete(_databaseFile);
                CreateDatabaseIfNotExists();
            }
            //初始化表
            using (var conn = GetOpenedConnection())
            {
                // The connection is disposed after the action returns, so the action must not keep
                // it.
                if (initAction != null)
                    initAction(conn);
            }
        }

        /// <summary>
        /// 获取第一行数据，将其转为指定的类型返回，用于获取一个键值对应值的操作，或count的查询方法等
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public T Get<T>(string sql, object parameter = null)
        {
            using (var conn = GetOpenedConnection())
            {
                // An empty anonymous object stands for no parameters. FirstOrDefault gives
                // default(T) when no row comes back, such as null for a class or 0 for int; select
                // count(*) with T as int returns the count.
                return conn.Query<T>(sql, parameter ?? new
                {
                }).FirstOrDefault();
            }
        }

        /// <summary>
        /// 查询数据，返回指定类型的集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="sql"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public IEnumerable<T> Query<T>(string sql, object parameter = null)
        {
            using (var conn = GetOpenedConnection())
            {
                // Dapper buffers rows by default, so the list is filled before the connection is
                // disposed on return.
                return conn.Query<T>(sql, parameter ?? new
                {
                });
            }
        }

        /// <summary>
        /// 用于插入，更新，删除等数据
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public int Execute(string sql, object parameter = null)
        {
            lock (_lockObject)
            {
                using (var conn = GetOpenedConnection())
                {
                    // Returns the number of rows affected.
                    return conn.Execute(sql, parameter ?? new
                    {
                    });
                }
            }
        }

        /// <summary>
        /// 批量执行sql语句
        /// </summary>
        /// <param name="action">批量执行sql语句的逻辑</param>
        public void ExecuteTransaction(Action<IDbTransaction> action)
        {
            using (var conn = GetOpenedConnection())
            {
                // Commands in the action must be given this transaction, and they can reach the
                // connection through its Connection property.
                var transaction = conn.BeginTransaction();
                try
                {
                    action(transaction);
                    transaction.Commit();
                }
                catch
                {
                    // Any exception rolls the whole batch back and is then rethrown unchanged.
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Each call opens a new connection, which the caller owns and must dispose.
        /// </summary>
        protected SQLiteConnection GetOpenedConnection()
        {
            var conn = new SQLiteConnection(_connectionString);
            conn.Open();
            return conn;
        }

        private void CreateDatabaseIfNotExists()
        {
            lock (_lockObject)
            {
                // An existing file is left as it is; only a missing file is created.
                if (!System.IO.File.Exists(_databaseFile))
                {
                    var connectionString = string.Format("Data Source={0};Version=3;", _databaseFile);
                    SQLiteConnection.CreateFile(_databaseFile);
                    using (var conn = new SQLiteConnection(connectionString))
                    {
                        conn.SetPassword(_password);
                    }
                }
            }
        }
    }
}
