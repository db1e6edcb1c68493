/*
 * Runs a scheduled database export end to end: a config saved through AutoExportRuntime for task-3
 * is listed by PluginSystem, started, and checked by polling the MariaDB table until the task's
 * rows arrive. Before that it checks that, with no remote storage, a saved config is listed
 * straight away, then switches PluginSystem to ExportConfigRemoteStorage and initializes
 * AutoExportMoniter before saving the real config.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using MySqlConnector;
using NUnit.Framework;
using Octopus.Plugin.Contract;
using Octopus.Plugin.Management;
using Octopus.Plugin.OfficialExport2DB;
using Octopus.ScheduledDataExporter;

namespace Octopus.Tests
{
    [TestFixture]
    public class ScheduledExporterTests
    {
        private const string Server = "Server=localhost;Port=3306;Uid=octopus;Pwd=octopus-password;charset=utf8 ";

        [Test]
        public void ASavedAutoConfigIsListedStartedAndItsRowsReachTheDatabase()
        {
            ApiStandIn.LogOn();
            Environment.CurrentDirectory = TestContext.CurrentContext.TestDirectory;
            // A new database per run, named from eight GUID hex digits.
            string database = "octopus_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var conn = new MySqlConnection(Server))
            {
                conn.Open();
                new MySqlCommand("CREATE DATABASE " + database + "; CREATE TABLE " + database + ".goods (name VARCHAR(50), price VARCHAR(10))", conn).ExecuteNonQuery();
            }
            // without remote storage a saved config is kept in a local file and listed at once
            PluginSystem.Initialize(null);
            PluginSystem.Load();
            PluginSystem.SaveExportConfig(new ExportConfig { Name = database + "-local", ExecutingSchedule = new Schedule { Type = ScheduleType.Hours, ScheduleTime = "1" } });
            Assert.IsTrue(PluginSystem.GetAllExportConfig().Any(c => c.Name == database + "-local"));
            PluginSystem.Initialize(ExportConfigRemoteStorage.Instance);
            AutoExportMoniter.Instance.Initialize();
            var executeConfig = new ExportDataBaseConfig
            {
                DbType = DatabaseType.MySql, ConnectionString = Server, DataBase = database, Target = "goods",
                Mappings = new List<DataMapping> { new DataMapping { SourceField = "Title", TargetField = "name" }, new DataMapping { SourceField = "Price", TargetField = "price" } }
            };
            // PluginType names the plug-in class by its full name, and ExecuteConfig carries the
            // database config as UTF-8 XML.
            new AutoExportRuntime("task-3").SaveConfig(new ExportConfig
            {
                Name = database, PluginType = typeof(ExportToDatabaseAutoPlugin).FullName, ExecuteConfig = XmlHelper.XmlSerialize(executeConfig, Encoding.UTF8),
                ExecutingSchedule = new Schedule { Type = ScheduleType.Hours, ScheduleTime = "1" }
            });
            // Loading again makes the new config appear in GetAllExportConfig; Single requires
            // exactly one with this name.
            PluginSystem.Load();

            var config = PluginSystem.GetAllExportConfig().Single(c => c.Name == database);
            PluginSystem.StartAutoExport(config.ConfigId);
            Assert.IsTrue(PluginSystem.CheckAutoExportStarted(config.ConfigId));
            object rows = null;
            using (var conn = new MySqlConnection(Server + ";Database=" + database))
            {
                conn.Open();
                // Polls every 200 ms, up to 100 times (20 seconds), until the names read
                // Saucer|Teapot; calling Equals on the literal copes with rows still being null.
                for (int i = 0; i < 100 && !"Saucer|Teapot".Equals(rows); i++)
                {
                    Thread.Sleep(200);
                    rows = new MySqlCommand("SELECT GROUP_CONCAT(name ORDER BY name SEPARATOR '|') FROM goods", conn).ExecuteScalar();
                }
                // The database is dropped and the export stopped before the assertions, so both
                // happen even if the rows never arrive.
                new MySqlCommand("DROP DATABASE " + database, conn).ExecuteNonQuery();
            }
            PluginSystem.StopAutoExport(config.ConfigId);
            Assert.AreEqual("Saucer|Teapot", rows);
            // After StopAutoExport the config no longer counts as started.
            Assert.IsFalse(PluginSystem.CheckAutoExportStarted(config.ConfigId));
        }
    }
}
