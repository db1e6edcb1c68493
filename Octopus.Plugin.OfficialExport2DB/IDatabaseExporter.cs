using System;
using System.Collections.Generic;
using System.Data;
using Octopus.Plugin.Contract;

namespace Octopus.Plugin.OfficialExport2DB
{
    /// <summary>
    /// An implementation serves one database kind and reports it through Type.
    /// </summary>
    public interface IDatabaseExporter
    {
        DatabaseType Type { get; }

        /// <summary>
        /// Copies the rows of source into the table named target. The mappings decide which columns
        /// are written.
        /// </summary>
        void Append(DataTable source, string target, List<DataMapping> mappings);

        /// <summary>
        /// This overload takes ignoreErrorOnInsert explicitly. The three-argument overload leaves
        /// that choice to the implementation.
        /// </summary>
        void Append(DataTable source, string target, List<DataMapping> mappings,
            bool ignoreErrorOnInsert);

        /// <summary>
        ///  connector databse for server.
        /// </summary>
        List<string> GetDatabases();


        /// <summary>
        ///  use database.
        /// </summary>
        /// <param name="databaseName"> not null.</param>
        void ChangeDatabase(string databaseName);

        /// <summary>
        /// get tables for curent database.
        /// </summary>
        List<string> GetTables();

        /// <summary>
        ///  target table columns.
        /// </summary>
        /// <param name="tableName">current table.</param>
        List<DatabaseColumn> GetColumns(string tableName);

        /// <summary>
        /// test database connection.
        /// </summary>
        /// <param name="message">connection error message.</param>
        bool TestDbConnection(ref string message);

        ILogger Logger { get; set; }

        /// <summary>
        /// connection string.
        /// </summary>
        string ConnectionString { get; set; }

        /// <summary>
        /// table owner. only used in Oracle.
        /// </summary>
        string TableOwner { get; set; }
    }
}
