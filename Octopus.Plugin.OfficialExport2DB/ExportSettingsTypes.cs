using System;
using System.Collections.Generic;

namespace Octopus.Plugin.OfficialExport2DB
{
    /// <summary>
    /// A saved connection of the database wizards, with the table and mappings chosen last.
    /// </summary>
    [Serializable]
    public class ManualExportSettings
    {
        public string DBType { get; set; }
        public string Server { get; set; }
        public string Port { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public string AuthType { get; set; }
        public string CharSet { get; set; }
        public string TableOwner { get; set; }
        public string DataBase { get; set; }
        public string Target { get; set; }
        public List<DataMapping> Mappings { get; set; }
    }

    /// <summary>
    /// What an automatic export to a database runs with, kept in the export config.
    /// </summary>
    [Serializable]
    public class ExportDataBaseConfig
    {
        public DatabaseType DbType { get; set; }
        public string ConnectionString { get; set; }
        public string DataBase { get; set; }
        public string TableOwner { get; set; }
        public string Target { get; set; }
        public List<DataMapping> Mappings { get; set; }
    }
}
