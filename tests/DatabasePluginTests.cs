/*
 * Runs the database export plug-ins against a local MariaDB server through MySqlConnector. The two
 * tests that write data each create a database with a random name holding a goods table, drive
 * either the automatic plug-in or the wizard, read the rows back with GROUP_CONCAT and drop the
 * database. The automatic path gets its rows through PagedRuntime and its target through a
 * serialized ExportDataBaseConfig. The manual path saves a ManualExportSettings under the chooser,
 * restores it in the wizard and writes the rows of task-1. The remaining test only checks the
 * exporter's connection test and its messages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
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
            // The prefix plus the first eight hex digits of a new GUID gives each run its own
            // database, and the name holds only letters, digits and underscores, so it can go into
            // the SQL unquoted.
            string database = "octopus_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var conn = new MySqlConnection(Server))
            {
                conn.Open();
                // The table's columns are lower-case name and price, unlike the source columns
                // Title and Price, so rows only arrive if the mappings are applied.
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
            // The single quotes in this value must reach the table unchanged, as the read-back
            // below expects.
            rows.Rows.Add("mug 'large'", "4.50");
            // PagedRuntime hands these rows over as page 1 and an empty table for any later page.
            var runtime = new PagedRuntime(rows);
            IAutoExportPlugin plugin = new ExportToDatabaseAutoPlugin();
            // The container is set before Intialize and Export, since the rows the plug-in writes
            // can only come from it.
            plugin.SetPluginContainer(runtime);
            plugin.Intialize(new ExportConfig { ExecuteConfig = XmlHelper.XmlSerialize(config, Encoding.UTF8) });
            plugin.Export();

            // A fresh exporter pointed at the new database must list the table's columns in the
            // order the table declares them.
            var exporter = DatabaseExporterBuilder.Create(DatabaseType.MySql);
            exporter.ConnectionString = Server;
            exporter.ChangeDatabase(database);
            CollectionAssert.AreEqual(new[] { "name", "price" }, exporter.GetColumns("goods").ConvertAll(c => c.Name));
            using (var conn = new MySqlConnection(Server + ";Database=" + database))
            {
                conn.Open();
                // GROUP_CONCAT sorted by name joins all rows into one string, so one comparison
                // checks both rows and their order; for example kettle with the DECIMAL(6,2) price
                // 19.90 reads back as kettle 19.90.
                Assert.AreEqual("kettle 19.90|mug 'large' 4.50", new MySqlCommand("SELECT GROUP_CONCAT(CONCAT(name, ' ', price) ORDER BY name SEPARATOR '|') FROM goods", conn).ExecuteScalar());
                new MySqlCommand("DROP DATABASE " + database, conn).ExecuteNonQuery();
            }
            // Export called Finished on the runtime exactly once.
            Assert.AreEqual(1, runtime.FinishedPages);
        }

        [Test]
        public void TheConnectionTestSaysSoForAGoodPasswordAndGivesTheServersReasonForAWrongOne()
        {
            var exporter = DatabaseExporterBuilder.Create(DatabaseType.MySql);
            exporter.ConnectionString = Server;
            string message = "";
            // TestDbConnection reports through its ref message as well as its bool result; one
            // variable serves both attempts.
            Assert.IsTrue(exporter.TestDbConnection(ref message));
            Assert.AreEqual("Connected successfully.", message);
            // Only the password differs, so the failure message carries the server's own refusal,
            // which MariaDB words as Access denied.
            exporter.ConnectionString = Server.Replace("octopus-password", "wrong");
            Assert.IsFalse(exporter.TestDbConnection(ref message));
            StringAssert.Contains("Access denied", message);
        }

        [Test]
        public void ASavedSettingPickedAgainRestoresItsDatabaseAndTheWizardWritesTheTasksRows()
        {
            string database = "octopus_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            using (var conn = new MySqlConnection(Server))
            {
                conn.Open();
                // Here the columns are named like the source fields and both are text, so prices
                // such as 2.00 come back exactly as the task holds them.
                new MySqlCommand("CREATE DATABASE " + database + "; CREATE TABLE " + database + ".goods (Title VARCHAR(100), Price VARCHAR(20))", conn).ExecuteNonQuery();
            }
            // LoadedChooser logs on for task-1 and waits for the plug-ins to load, so the wizard
            // writes task-1's rows.
            var chooser = ExporterWindowTests.LoadedChooser();
            var saved = new ManualExportSettings
            {
                DBType = "MySql", Server = "localhost", Port = "3306", UserName = "octopus", Password = "octopus-password", CharSet = "utf8", DataBase = database, Target = "goods",
                Mappings = new List<DataMapping> { new DataMapping { SourceField = "Title", TargetField = "Title" }, new DataMapping { SourceField = "Price", TargetField = "Price" } }
            };
            // The setting is saved as UTF-8 XML under the name database.goods, which is also the
            // value the wizard's saved-setting list is set to just below.
            chooser.SaveSettings(new ExportSettings { ConfigType = ExporterType.DatabaseManual, Name = database + ".goods", Content = XmlHelper.XmlSerialize(saved, Encoding.UTF8) });

            var wizard = new XExportToDatabaseWizard(chooser, null);
            // The wizard is hosted in a shown form so its controls are created and respond to the
            // message pumping below.
            var form = new Form { ClientSize = wizard.Size };
            form.Controls.Add(wizard);
            form.Show();
            ((ComboBox)wizard.Controls.Find("cmbSelectSavedSetting", true)[0]).SelectedValue = database + ".goods";
            // Next is taken as the single Button docked right inside any of the wizard's panels;
            // Single fails the test if there is not exactly one.
            var next = wizard.Controls.OfType<Panel>().SelectMany(p => p.Controls.OfType<Button>()).Single(b => b.Dock == DockStyle.Right);
            // Two clicks on Next take the wizard through to the export, and before each click the
            // restored database must still be selected.
            for (int step = 0; step < 2; step++)
            {
                // Pumps messages every 100 ms, at least five times (half a second) and at most 100
                // times (ten seconds), stopping early once Next is enabled.
                for (int i = 0; i < 100 && (i < 5 || !next.Enabled); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.AreEqual(database, wizard.Controls.OfType<XDatabaseSettings>().Single().SelectedDatabase, "the saved database is restored");
                next.PerformClick();
            }
            form.Close();
            // The saved setting is removed before any assertion that could fail.
            chooser.RemoveSettings(database + ".goods", ExporterType.DatabaseManual);
            using (var conn = new MySqlConnection(Server + ";Database=" + database))
            {
                conn.Open();
                object rows = new MySqlCommand("SELECT GROUP_CONCAT(CONCAT(Title, ' ', Price) ORDER BY Title SEPARATOR '|') FROM goods", conn).ExecuteScalar();
                // Dropping before asserting removes the database even when the rows are wrong.
                new MySqlCommand("DROP DATABASE " + database, conn).ExecuteNonQuery();
                // The three rows of task-1 sorted by Title; the second keeps its double quotes and
                // comma inside one value.
                Assert.AreEqual("Blue kettle 19.90|Green \"mug\", large 4.50|Tea towel 2.00", rows);
            }
        }
    }
}
