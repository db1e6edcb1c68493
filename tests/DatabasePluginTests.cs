using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using MySqlConnector;
using NUnit.Framework;
using Octopus.Plugin.Contract;
using Octopus.Plugin.OfficialExport2DB;

namespace Octopus.Tests
{
    /// <summary>Needs the local MariaDB server with the user that .ci/run creates.</summary>
    [TestFixture]
    public class DatabasePluginTests
    {
        private const string Server = "Server=localhost;Port=3306;Uid=octopus;Pwd=octopus-password;charset=utf8 ";

        /// <summary>Hands out one page of rows, then none, as the exporter window does.</summary>
        private class Runtime : IAutoDataExporterRuntime
        {
            public int FinishedPages;
            public DataTable GetDataPaged(int pageNumber, ref int total, bool markAsExported)
            {
                var table = new DataTable();
                table.Columns.Add("Title");
                table.Columns.Add("Price");
                if (pageNumber == 1)
                {
                    table.Rows.Add("kettle", "19.90");
                    table.Rows.Add("mug 'large'", "4.50");
                }
                total = 2;
                return table;
            }
            public List<DataColumn> GetSchema() { return null; }
            public void Finished() { FinishedPages++; }
            public int SaveSettings(ExportSettings settings) { return 0; }
            public List<ExportSettings> GetSettingsList(ExporterType type) { return null; }
            public void RemoveSettings(string configName, ExporterType type) { }
            public void SaveConfig(ExportConfig config) { }
            public void FinishConfig() { }
        }

        [Test]
        public void AutoExportWritesTheRowsIntoAMariaDbTable()
        {
            string database = "octopus_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var conn = new MySqlConnection(Server))
            {
                conn.Open();
                new MySqlCommand("CREATE DATABASE " + database + "; CREATE TABLE " + database + ".goods (name VARCHAR(50), price DECIMAL(6,2))", conn).ExecuteNonQuery();
            }
            var config = new ExportDataBaseConfig
            {
                DbType = DatabaseType.MySql, ConnectionString = Server, DataBase = database, Target = "goods",
                Mappings = new List<DataMapping> { new DataMapping { SourceField = "Title", TargetField = "name" }, new DataMapping { SourceField = "Price", TargetField = "price" } }
            };
            var runtime = new Runtime();
            IAutoExportPlugin plugin = new ExportToDatabaseAutoPlugin();
            plugin.SetPluginContainer(runtime);
            plugin.Intialize(new ExportConfig { ExecuteConfig = XmlHelper.XmlSerialize(config, Encoding.UTF8) });
            plugin.Export();

            var exporter = DatabaseExporterBuilder.Create(DatabaseType.MySql);
            exporter.ConnectionString = Server;
            exporter.ChangeDatabase(database);
            CollectionAssert.AreEqual(new[] { "name", "price" }, exporter.GetColumns("goods").ConvertAll(c => c.Name));
            using (var conn = new MySqlConnection(Server + ";Database=" + database))
            {
                conn.Open();
                Assert.AreEqual("kettle 19.90|mug 'large' 4.50", new MySqlCommand("SELECT GROUP_CONCAT(CONCAT(name, ' ', price) ORDER BY name SEPARATOR '|') FROM goods", conn).ExecuteScalar());
                new MySqlCommand("DROP DATABASE " + database, conn).ExecuteNonQuery();
            }
            Assert.AreEqual(1, runtime.FinishedPages);
        }

        [Test]
        public void AWrongPasswordFailsTheConnectionTestWithTheServersReason()
        {
            var exporter = DatabaseExporterBuilder.Create(DatabaseType.MySql);
            exporter.ConnectionString = Server.Replace("octopus-password", "wrong");
            string message = "";
            Assert.IsFalse(exporter.TestDbConnection(ref message));
            StringAssert.Contains("Access denied", message);
        }
    }
}
