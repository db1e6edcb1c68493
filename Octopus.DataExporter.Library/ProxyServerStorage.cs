/*
 * Keeps proxy server settings in a SQLite table named ProxyServerTable and creates that table when
 * it is missing. Inserts go through a private SaveFile that writes one row on a connection that is
 * already open. SaveFileAfterClear deletes every row and then calls it on the same connection, so
 * on success the table holds just the new row, while the public SaveFile only appends.
 * GetProxyServer reads all rows but returns only the first, or null when there are none. Writes
 * run under one static lock, and SQLite errors during writes are logged rather than passed to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;

using Octopus.Common;

using Octopus.CoreUtility;
using Octopus.Common.Storage;



namespace Octopus.DataExporter.Library
{
    /// <summary>
    /// Plain holder for one row of ProxyServerTable; each property maps to the column of the same
    /// name.
    /// </summary>
    public class ProxyServer
    {
        public string IPAddress { get; set; }
        public int Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public int SelectedIndex { get; set; }
        public bool IsUsageProxy { get; set; }
    }

    public class ProxyServerStorage : SqlLiteStorage, IProxyServerStorage
    {
       
        /// <summary>
        /// Used as the table name in the insert, select and delete commands; the sqlite_master
        /// lookup and the CREATE statement spell the name out instead.
        /// </summary>
        const string ProxyServerTable = "ProxyServerTable";

        public ProxyServerStorage()
        {
        }
       

        /// <summary>
        /// Returns an empty command; this class builds its table in CreatTable instead.
        /// </summary>
        public override string GetCreateTableCmd()
        {
            return "";
        }

        protected override void CreatTable()
        {
            using (IDbConnection conn = this.GetConnection())
            {
                conn.Open();

                // Counts sqlite_master entries of type table with this name, giving 0 when the
                // table does not exist yet and 1 when it does.
                string s = "SELECT COUNT(*) FROM sqlite_master where type='table' and name='ProxyServerTable'";
                using (var cmd = new SQLiteCommand(s, (SQLiteConnection)conn))
                {                    

                    // SQLite returns COUNT(*) as a boxed Int64, which has to be unboxed as Int64
                    // before narrowing; casting the object straight to int would throw
                    // InvalidCastException.
                    int v = (int)(Int64)cmd.ExecuteScalar();

                    if (v == 0)
                    {
                        StringBuilder builder = new StringBuilder();
                        builder.AppendLine("Create TABLE ProxyServerTable");
                        builder.AppendLine("( ");
                        builder.AppendLine(" IPAddress    NVARCHAR(40)  NOT NULL,");
                        builder.AppendLine(" UserName     NVARCHAR(100) NULL,");
                        builder.AppendLine(" Password     NVARCHAR(100) NULL,");
                        builder.AppendLine(" Port         INT           NOT NULL,");
                        builder.AppendLine(" SelectedIndex  INT         NOT NULL,");
                        builder.AppendLine(" IsUsageProxy  BIT           NOT NULL");
                        builder.AppendLine("); ");
                        // The same command object is reused to run the CREATE TABLE text; UserName
                        // and Password are the only nullable columns.
                        cmd.CommandText = builder.ToString();
                        cmd.ExecuteNonQuery();
                    }
                }
            }
        }

       
        public void SaveFile(string ipAddress, int port, string userName, string password, int selectedIndex, bool isUsageProxy)
        {
             
            using (IDbConnection conn = this.GetConnection())
            {
                conn.Open();
                SaveFile(ipAddress, port, userName, password, selectedIndex, isUsageProxy, conn);
            }
        }
        
    
    
        
        private void SaveFile(string ipAddress, int port, string userName, string password, int selectedIndex, bool isUsageProxy,IDbConnection conn)
        {
              
            try
            {
                // _lockObj is static, so inserts and deletes from every instance in the process
                // run one at a time.
                lock (_lockObj)
                {
                    using (IDbCommand cmd = conn.CreateCommand())
                    {
                         
                        // Values are passed as parameters rather than being formatted into the SQL
                        // text; only the table name constant is spliced in.
                        cmd.CommandText = string.Format("INSERT INTO {0} (IPAddress,UserName, Password,Port,SelectedIndex,IsUsageProxy) VALUES (@IPAddress,@UserName,@Password,@Port,@SelectedIndex,@IsUsageProxy)", ProxyServerTable);

                        IDbDataParameter ipaddressParameter = cmd.CreateParameter();
                        ipaddressParameter.ParameterName = "IPAddress";
                        ipaddressParameter.Value = ipAddress;
                        cmd.Parameters.Add(ipaddressParameter);

                        IDbDataParameter userNameParameter = cmd.CreateParameter();
                        userNameParameter.ParameterName = "UserName";
                        userNameParameter.Value = userName;
                        cmd.Parameters.Add(userNameParameter);

                        IDbDataParameter passParameter = cmd.CreateParameter();
                        passParameter.ParameterName = "Password";
                        passParameter.Value = password;
                        cmd.Parameters.Add(passParameter);


                        IDbDataParameter portParameter = cmd.CreateParameter();
                        portParameter.ParameterName = "Port";
                        portParameter.Value = port;
                        cmd.Parameters.Add(portParameter);


                        IDbDataParameter isusageParameter = cmd.CreateParameter();
                        isusageParameter.ParameterName = "IsUsageProxy";
                        isusageParameter.Value = isUsageProxy;
                        cmd.Parameters.Add(isusageParameter);
 

                        IDbDataParameter selectedIndexParameter = cmd.CreateParameter();
                        selectedIndexParameter.ParameterName = "SelectedIndex";
                        selectedIndexParameter.Value = selectedIndex;
                        cmd.Parameters.Add(selectedIndexParameter);

                        // Existing rows are kept, so repeated calls to the public SaveFile leave
                        // several rows, and GetProxyServer returns only the first one it reads.
                        cmd.ExecuteNonQuery();

                    }
                }
                     
            }
            catch (SQLiteException ex)
            {
                // Only SQLiteException is caught and logged, so the caller is not told the insert
                // failed; other exception types still propagate.
                Log.Default.Error(ex);
                
            }
    }

        public ProxyServer GetProxyServer()
        {
            List<ProxyServer> proxyServerList = new List<ProxyServer>();
            using (IDbConnection conn = this.GetConnection())
            {
                conn.Open();
                using (IDbCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = string.Format("SELECT * From {0}", ProxyServerTable);
                    IDataReader reader = cmd.ExecuteReader();
                    while (reader.Read())
                    {
                        ProxyServer proxyServer = new ProxyServer();
                        // as string turns a DBNull from the nullable UserName or Password column
                        // into null.
                        proxyServer.IPAddress = reader["IPAddress"] as string;
                        // The flag is parsed from the text form of the column value, so that value
                        // must print as True or False; Port and SelectedIndex likewise go through
                        // int.Parse of their text.
                        proxyServer.IsUsageProxy =bool.Parse( reader["IsUsageProxy"].ToString());
                        proxyServer.Password = reader["Password"] as string;
                        proxyServer.Port = int.Parse( reader["Port"].ToString());
                        proxyServer.SelectedIndex =int.Parse( reader["SelectedIndex"].ToString());
                        proxyServer.UserName = reader["UserName"] as string;
                        proxyServerList.Add(proxyServer);
                     }
                }
            }
            // Returns null for an empty table, so callers must check for it.
            if (proxyServerList != null && proxyServerList.Count > 0)
            {
                return proxyServerList.First();
            }
            else
            {
                return null;
            }
        }
        
        public void SaveFileAfterClear(string ipAddress, int port, string userName, string password, int selectedIndex, bool isUsageProxy)
        {
 
            using (IDbConnection conn = this.GetConnection())
            {
                conn.Open();

                //Clear all proxy server at first
                try
                {
                    lock (_lockObj)
                    {
                        using (IDbCommand cmd = conn.CreateCommand())
                        {

                            // Deletes every row before the insert; if this raises a
                            // SQLiteException, it is logged and the insert below still runs.
                            cmd.CommandText = string.Format("DELETE FROM {0}", ProxyServerTable);
                             
                            cmd.ExecuteNonQuery();
                        }
                    }
                }
                catch (SQLiteException ex)
                {
                    Log.Default.Error(ex);                    
                }
                // Reuses the open connection; the delete and the insert each take the lock
                // separately, in two steps.
                SaveFile(ipAddress, port, userName, password, selectedIndex, isUsageProxy, conn);
            }
        }
        
        public void ClearProxyServer()
        {
            using (IDbConnection conn = this.GetConnection())
            {
                conn.Open();
                // The lock here is taken outside the try, and a failed delete is only logged.
                lock (_lockObj)
                {
                    using (IDbCommand cmd = conn.CreateCommand())
                    {
                        try
                        {

                            cmd.CommandText = string.Format("DELETE FROM {0}", ProxyServerTable);

                            cmd.ExecuteNonQuery();
                        }
                        catch (SQLiteException ex)
                        {
                            Log.Default.Error(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One lock object is shared by all instances; GetProxyServer reads without taking it.
        /// </summary>
        static Object _lockObj = new object();
    }
}
