using System;

namespace Octopus.Plugin.OfficialExport2DB
{
    /// <summary>
    /// Hands out the exporter for a database kind.
    /// </summary>
    public static class DatabaseExporterBuilder
    {
        public static IDatabaseExporter Create(DatabaseType type)
        {
            switch (type)
            {
                case DatabaseType.SqlServer:
                    return new SqlServerExporter();
                case DatabaseType.MySql:
                    return new MySqlExporter();
                case DatabaseType.Oracle:
                    return new OracleExporter();
                default:
                    // Nothing offers Access, and the plug-in holds no exporter for it.
                    throw new NotSupportedException(type.ToString());
            }
        }
    }
}
