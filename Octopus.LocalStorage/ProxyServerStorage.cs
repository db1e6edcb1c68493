/*
 * Keeps a proxy setting in a local SQLite table through Dapper. The constructor hands CreateTable
 * to the SqlLiteStorage base, which creates ProxyServerTable when sqlite_master has no table of
 * that name. SaveProxy appends one row inside a transaction, and GetProxyServer reads the first
 * row back. SaveProxyAfterClear deletes every row before inserting, so the table keeps a single
 * setting.
 */
using System.Data;
using System.Data.SQLite;
using System.Linq;
using Dapper;
using JetBrains.Annotations;
using Octopus.Common.Storage;
using Octopus.LocalStorage.Entities;


namespace Octopus.LocalStorage
{
    public class ProxyServerStorage : SqlLiteStorage, ILoginProxyStorage
    {
        private const string _taskFileTableName = "ProxyServerTable";


        public ProxyServerStorage()
            : base(SqlLiteSetting.DatabaseFile, SqlLiteSetting.DatabasePassword, CreateTable)
        {
        }

        /// <summary>
        /// Looks the table up by name in sqlite_master and creates it only when that query returns
        /// no row, so running it against an existing database keeps its rows. IPAddress and Port
        /// are NOT NULL, while UserName and Password may be null.
        /// </summary>
        private static void CreateTable([NotNull] IDbConnection connection)
        {
            var query = @"SELECT name FROM sqlite_master WHERE type = 'table' AND name = @TableName";


            if (
                !connection.Query(query, new
                {
                    TableName = _taskFileTableName
                }).Any())
            {
                var sql = string.Format(@"CREATE TABLE {0}
                    (
                        IPAddress    NVARCHAR(40)  NOT NULL,
                        UserName     NVARCHAR(100) NULL,
                        Password     NVARCHAR(100) NULL,
                        Port         INT           NOT NULL,
                        SelectedIndex  INT         NOT NULL,
                        IsUsageProxy  BIT           NOT NULL
                    )", _taskFileTableName);

                connection.Execute(sql);
            }
        }

        /// <summary>
        /// Dapper binds each @ parameter to the ProxyServer property of the same name. The table
        /// has no key, so calling this twice leaves two rows; SaveProxyAfterClear replaces the
        /// stored setting instead.
        /// </summary>
        public void SaveProxy(string ipAddress, int port, string userName, string password, int selectedIndex, bool isUsageProxy)
        {
            var sql = string.Format(@"INSERT INTO {0} (IPAddress, UserName, Password, Port, SelectedIndex, IsUsageProxy) 
                         VALUES (@IPAddress, @UserName, @Password, @Port, @SelectedIndex, @IsUsageProxy)", _taskFileTableName);

            var proxyServer = new ProxyServer
            {
                IPAddress = ipAddress,
                Port = port,
                SelectedIndex = selectedIndex,
                IsUsageProxy = isUsageProxy,
                Password = password,
                UserName = userName
            };

            using (var connection = GetOpenedConnection())
            using (var transaction = connection.BeginTransaction())
            {
                try
                {
                    connection.Execute(sql, proxyServer);
                    transaction.Commit();
                }
                catch
                {
                    // A failed insert is rolled back before the exception propagates.
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// Returns null when the table is empty; with several rows, only the first row SQLite
        /// returns is used.
        /// </summary>
        public ProxyServer GetProxyServer()
        {
            var sql = string.Format(@"SELECT IPAddress, UserName, Password, Port, SelectedIndex, IsUsageProxy From {0}", _taskFileTableName);
            return Query<ProxyServer>(sql).ToList().FirstOrDefault();
        }

        public void SaveProxyAfterClear(string ipAddress, int port, string userName, string password, int selectedIndex, bool isUsageProxy)
        {
            ClearProxyServer();
            SaveProxy(ipAddress, port, userName, password, selectedIndex, isUsageProxy);
        }

        public void ClearProxyServer()
        {
            var sql = string.Format(@"DELETE FROM {0}", _taskFileTableName);
            Execute(sql);
        }
    }
}
