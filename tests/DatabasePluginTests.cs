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
            var rows = new DataTable();
            rows.Columns.Add("Title");
            rows.Columns.Add("Price");
            rows.Rows.Add("kettle", "19.90");
            rows.Rows.Add("mug 'large'", "4.50");
            var runtime = new PagedRuntime(rows);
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
