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
            InsertRows(sql, source, mappings, i => "?", ignoreErrorOnInsert);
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

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
