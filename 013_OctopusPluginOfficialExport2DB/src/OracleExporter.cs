using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace Octopus.Plugin.OfficialExport2DB
{
    /// <summary>
    /// Writes rows into an Oracle table through the Oracle OLE DB provider, one parameterised
    /// INSERT per row in one transaction. Tables and columns are those of the table owner.
    /// </summary>
    internal class OracleExporter : BaseDatabaseExporter
    {
        internal OracleExporter()
            : base(DatabaseType.Oracle)
        {
        }

        public override void Append(DataTable source, string target, List<DataMapping> mappings, bool ignoreErrorOnInsert)
        {
            if (source == null || source.Rows.Count == 0)
            {
                return;
            }
            var table = string.IsNullOrEmpty(TableOwner) ? Quote(target) : Quote(TableOwner) + "." + Quote(target);
            var sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", table,
                string.Join(",", mappings.Select(m => Quote(m.TargetField))), string.Join(",", mappings.Select(m => "?")));
            try
            {
                using (var conn = (OleDbConnection)GetConnection())
                using (var transaction = conn.BeginTransaction())
                {
                    foreach (DataRow row in source.Rows)
                    {
                        using (var cmd = new OleDbCommand(sql, conn, transaction))
                        {
                            foreach (var mapping in mappings)
                            {
                                cmd.Parameters.AddWithValue("?", row[mapping.SourceField]);
                            }
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (OleDbException ex)
                            {
                                // With ignoreErrorOnInsert a row the table refuses is logged and skipped.
                                if (!ignoreErrorOnInsert)
                                {
                                    throw;
                                }
                                LogError(ex);
                            }
                        }
                    }
                    transaction.Commit();
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
                throw;
            }
        }

        public override List<string> GetTables()
        {
            return Query("SELECT TABLE_NAME FROM ALL_TABLES WHERE OWNER = ? ORDER BY TABLE_NAME", TableOwner)
                .Select(r => r[0].ToString()).ToList();
        }

        public override List<DatabaseColumn> GetColumns(string tableName)
        {
            return Query("SELECT COLUMN_NAME, DATA_TYPE FROM ALL_TAB_COLUMNS WHERE OWNER = ? AND TABLE_NAME = ? ORDER BY COLUMN_ID", TableOwner, tableName)
                .Select(r => new DatabaseColumn { Name = r[0].ToString(), Type = r[1].ToString() }).ToList();
        }

        /// <summary>
        /// The database of an Oracle connection is its service name, which the connection string
        /// already names.
        /// </summary>
        protected override string ShowDatabasesScript
        {
            get { return "SELECT SYS_CONTEXT('USERENV', 'SERVICE_NAME') FROM DUAL"; }
        }

        protected override IDbConnection GetConnection()
        {
            var conn = new OleDbConnection(ConnectionString);
            conn.Open();
            return conn;
        }

        protected override IDbDataAdapter GetDataAdapter()
        {
            return new OleDbDataAdapter();
        }

        private List<object[]> Query(string sql, params string[] values)
        {
            using (var conn = (OleDbConnection)GetConnection())
            using (var cmd = new OleDbCommand(sql, conn))
            {
                foreach (var value in values)
                {
                    cmd.Parameters.AddWithValue("?", value ?? "");
                }
                var rows = new List<object[]>();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
                return rows;
            }
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
