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
                default:
                    // The first commit holds no exporter for Oracle or Access.
                    throw new NotSupportedException(type.ToString());
            }
        }
    }
}
