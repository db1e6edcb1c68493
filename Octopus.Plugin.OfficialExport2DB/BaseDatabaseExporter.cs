/*
 * Holds the provider-independent parts of a database exporter. Subclasses supply the connection,
 * the adapter, the database-list query and the typed Append, and this class builds listing,
 * testing and insert helpers on top of them. Every helper opens its own connection through
 * GetConnection and disposes it before returning, so no connection outlives a call. ChangeDatabase
 * only stores a name, and the schema reads filter to whatever database the new connection reports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Octopus.Plugin.Contract;

namespace Octopus.Plugin.OfficialExport2DB
{
    /// <summary>
    /// What the exporters of all database kinds share: the connection, the current database and
    /// the lists of databases, tables and columns read through the provider's schema.
    /// </summary>
    internal abstract class BaseDatabaseExporter : BaseLogger, IDatabaseExporter
    {
        protected BaseDatabaseExporter(DatabaseType type)
        {
            Type = type;
        }

        public DatabaseType Type { get; private set; }

        public string ConnectionString { get; set; }

        public string TableOwner { get; set; }

        protected string DatabaseName { get; set; }

        protected abstract string ShowDatabasesScript { get; }

        /// <summary>An open connection on the current database; the caller disposes it.</summary>
        protected abstract IDbConnection GetConnection();

        protected abstract IDbDataAdapter GetDataAdapter();

        public abstract void Append(DataTable source, string target, List<DataMapping> mappings, bool ignoreErrorOnInsert);

        public void Append(DataTable source, string target, List<DataMapping> mappings)
        {
            // The short overload does not skip rows the database refuses.
            Append(source, target, mappings, false);
        }

        public List<string> GetDatabases()
        {
            // Takes the first column of every row the provider's script returns.
            return Query(ShowDatabasesScript).Select(r => r[0].ToString()).ToList();
        }

        public void ChangeDatabase(string databaseName)
        {
            // Nothing is opened or checked here.
            DatabaseName = databaseName;
        }

        public virtual List<string> GetTables()
        {
            using (var conn = GetConnection())
            {
                // GetSchema lives on DbConnection, not IDbConnection, hence the cast. r[1] is the
                // Tables collection's second column and is compared to TableOwner ignoring case;
                // an empty owner keeps every table.
                return ((System.Data.Common.DbConnection)conn).GetSchema("Tables").Rows.Cast<DataRow>()
                    .Where(r => InDatabase(r, conn.Database) && (string.IsNullOrEmpty(TableOwner) || TableOwner.Equals(r[1] as string, StringComparison.OrdinalIgnoreCase)))
                    .Select(r => r["TABLE_NAME"].ToString()).ToList();
            }
        }

        public virtual List<DatabaseColumn> GetColumns(string tableName)
        {
            using (var conn = GetConnection())
            {
                // The restriction array follows the provider's order, with the table name third.
                // Rows from other databases that share the table name are dropped by InDatabase,
                // and IsKey is left false.
                return ((System.Data.Common.DbConnection)conn).GetSchema("Columns", new[] { null, null, tableName }).Rows.Cast<DataRow>()
                    .Where(r => InDatabase(r, conn.Database))
                    .Select(r => new DatabaseColumn { Name = r["COLUMN_NAME"].ToString(), Type = r["DATA_TYPE"].ToString() }).ToList();
            }
        }

        /// <summary>
        /// The schema lists name the database as the catalog (SQL Server) or as the schema (MySQL).
        /// </summary>
        private static bool InDatabase(DataRow row, string database)
        {
            // Either column may match, and case is ignored, so a MySQL row with TABLE_SCHEMA
            // "shop" passes for a connection on "Shop".
            return new[] { "TABLE_CATALOG", "TABLE_SCHEMA" }.Any(c => row.Table.Columns.Contains(c) && database.Equals(row[c] as string, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Opens a connection; on failure message holds the reason.</summary>
        public bool TestDbConnection(ref string message)
        {
            try
            {
                // The connection is disposed at once; only whether it opened matters.
                using (GetConnection())
                {
                    message = Resources.Properties.Resources.Success;
                    return true;
                }
            }
            catch (Exception ex)
            {
                // The error is logged and its message handed back instead of thrown.
                LogError(ex);
                message = ex.Message;
                return false;
            }
        }

        protected List<DataMapping> GetKeyFields(List<DataMapping> mappings)
        {
            return mappings.Where(m => m.IsKey).ToList();
        }

        /// <summary>Runs one statement with its parameters on a new connection.</summary>
        protected void ExecuteNoQuary(string sql, List<IDbDataParameter> parameters)
        {
            using (var conn = GetConnection())
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                parameters.ForEach(p => cmd.Parameters.Add(p));
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Runs the INSERT once per row in one transaction, the row's mapped fields as its
        /// parameters; with skipRefusedRows a row the database refuses is logged and left out.
        /// </summary>
        protected void InsertRows(string sql, DataTable source, List<DataMapping> mappings, Func<int, string> parameterName, bool skipRefusedRows)
        {
            try
            {
                using (var conn = GetConnection())
                using (var transaction = conn.BeginTransaction())
                {
                    foreach (DataRow row in source.Rows)
                    {
                        // A new command is made for each row, all bound to the one transaction.
                        // Without skipping, either every row commits or, on the first error, none
                        // do, since disposing an uncommitted transaction rolls it back.
                        using (var cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = sql;
                            cmd.Transaction = transaction;
                            for (int i = 0; i < mappings.Count; i++)
                            {
                                var parameter = cmd.CreateParameter();
                                // Parameters follow the order of mappings, so the SQL's
                                // placeholders must be in that order; parameterName(i) gives the
                                // provider's name for position i.
                                parameter.ParameterName = parameterName(i);
                                parameter.Value = row[mappings[i].SourceField];
                                cmd.Parameters.Add(parameter);
                            }
                            try
                            {
                                cmd.ExecuteNonQuery();
                            }
                            catch (System.Data.Common.DbException ex) when (skipRefusedRows)
                            {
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
                // Logged here, then rethrown with its original stack.
                throw;
            }
        }

        /// <summary>Runs one query on a new connection with the values as its positional parameters.</summary>
        protected List<object[]> Query(string sql, params string[] values)
        {
            using (var conn = GetConnection())
            using (var cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                foreach (var value in values)
                {
                    var parameter = cmd.CreateParameter();
                    // Every parameter is named "?", so values bind by position, and a null value
                    // is sent as an empty string.
                    parameter.ParameterName = "?";
                    parameter.Value = value ?? "";
                    cmd.Parameters.Add(parameter);
                }
                var rows = new List<object[]>();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        // GetValues copies the row, so the results outlive the reader and the
                        // connection.
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                }
                return rows;
            }
        }
    }
}
