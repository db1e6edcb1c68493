/*
 * Builds a single INSERT statement for a MySQL table from the field mappings and gives it, with
 * the rows, to the base class's InsertRows. Parameters are named by mapping index, so mapping i
 * always feeds @p{i}. When any mapping is a key field, the statement also overwrites rows whose
 * key already exists. Connections open on ConnectionString and then switch to DatabaseName when
 * one is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using MySqlConnector;

namespace Octopus.Plugin.OfficialExport2DB
{
    /// <summary>
    /// Writes rows into a MySQL or MariaDB table, one parameterised INSERT per row in one
    /// transaction; with key fields, a row whose key exists is updated instead.
    /// </summary>
    internal class MySqlExporter : BaseDatabaseExporter
    {
        internal MySqlExporter()
            : base(DatabaseType.MySql)
        {
        }

        public override void Append(DataTable source, string target, List<DataMapping> mappings, bool ignoreErrorOnInsert)
        {
            if (source == null || source.Rows.Count == 0)
            {
                return;
            }
            // Columns and parameters come from the same mappings in the same order. For mappings
            // Title→title and Url→url this gives "INSERT INTO `t` (`title`,`url`) VALUES
            // (@p0,@p1)".
            var columns = string.Join(",", mappings.Select(m => Quote(m.TargetField)));
            var values = string.Join(",", mappings.Select((m, i) => "@p" + i));
            var sql = string.Format("INSERT {0}INTO {1} ({2}) VALUES ({3})", ignoreErrorOnInsert ? "IGNORE " : "", Quote(target), columns, values);
            if (GetKeyFields(mappings).Count > 0)
            {
                // Every mapped column, keys included, is set to the value the row tried to insert.
                // So a clashing row is overwritten whole, not merged.
                sql += " ON DUPLICATE KEY UPDATE " + string.Join(",", mappings.Select(m => Quote(m.TargetField) + "=VALUES(" + Quote(m.TargetField) + ")"));
            }
            // The last argument is false, where the Oracle exporter passes ignoreErrorOnInsert;
            // here the ignoring is carried by INSERT IGNORE in the statement itself.
            InsertRows(sql, source, mappings, i => "@p" + i, false);
        }

        protected override string ShowDatabasesScript
        {
            get { return "SHOW DATABASES"; }
        }

        protected override IDbConnection GetConnection()
        {
            var conn = new MySqlConnection(ConnectionString);
            conn.Open();
            if (!string.IsNullOrEmpty(DatabaseName))
            {
                conn.ChangeDatabase(DatabaseName);
            }
            return conn;
        }

        protected override IDbDataAdapter GetDataAdapter()
        {
            return new MySqlDataAdapter();
        }

        private static string Quote(string name)
        {
            // A backtick inside a name is doubled, so "a`b" becomes "`a``b`".
            return "`" + name.Replace("`", "``") + "`";
        }
    }
}
