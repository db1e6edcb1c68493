/*
 * Drives the data exporter end to end: ExportDataPresenter writes a task's rows as Excel 2003,
 * Excel 2007, CSV or HTML files into a new temporary folder. Rows come from the server through
 * TaskRemoteDataFetcher after ApiStandIn.LogOn, or from local storage through
 * TaskLocalDataFatcher. The Export helper first asks the presenter how many files it plans, then
 * sets the file name, starts the export and polls the recording View until it reports finished.
 * Other tests cover a refused logon, saving and removing plug-in settings through the chooser that
 * LoadedChooser prepares, and a window run in its own application domain that a second program
 * queries and closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using NUnit.Framework;
using OfficeOpenXml;
using Octopus.API.SDK.Util;
using Octopus.DataExporter;
using Octopus.DataExporter.Enum;
using Octopus.LocalStorage;
using Octopus.LocalStorage.Entities;
using Octopus.Models;
using Octopus.Plugin.Management;
using Octopus.SDK;

namespace Octopus.Tests
{
    [TestFixture]
    public class ExporterWindowTests
    {
        /// <summary>
        /// Records every status the presenter sets so a timed-out export can show them; IsFinished
        /// is the flag Export polls.
        /// </summary>
        private class View : IExportDataView
        {
            public readonly List<string> Statuses = new List<string>();
            public string CurrentStatus { set { Statuses.Add(value); } }
            public void ChangeProgress(string status, int currentValue, int totalValue) { }
            public bool IsFinished { get; set; }
            public void CancelExport() { }
        }

        /// <summary>
        /// Returns the folder written to, and through files the count GetExportStrategy gave before
        /// the export began.
        /// </summary>
        private static string Export(string taskId, SourceType source, FileType fileType, ITaskDataFetcher fetcher, string extension, out int files)
        {
            // braces are legal in a folder name
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("B"));
            Directory.CreateDirectory(folder);
            var view = new View();
            var presenter = new ExportDataPresenter(view, taskId, "Shop", "./", source, fileType, fetcher);
            // The planned file count is read before FileName is set and before the export starts;
            // it is 0 for a task with nothing to write, as a later test checks.
            files = presenter.GetExportStrategy();
            presenter.FileName = Path.Combine(folder, "Shop." + extension);
            // Completion is seen only through view.IsFinished, polled every 100 ms for up to 300
            // tries, about 30 seconds.
            presenter.StartExportAsync();
            for (int i = 0; i < 300 && !view.IsFinished; i++)
            {
                Thread.Sleep(100);
            }
            // On a timeout the collected statuses, joined by " | ", become the failure message.
            Assert.IsTrue(view.IsFinished, string.Join(" | ", view.Statuses));
            return folder;
        }

        private static string ExportRemote(FileType fileType, string extension)
        {
            // Logging on comes before the fetcher, which reads task-1 with SourceType.Server.
            ApiStandIn.LogOn();
            int files;
            return Export("task-1", SourceType.Server, fileType, new TaskRemoteDataFetcher("task-1"), extension, out files);
        }

        [Test]
        public void Excel2003HoldsTheColumnsAndRows()
        {
            // The .xls file is read as plain text, so this passes only if the header and cell
            // values appear in it as readable characters.
            string text = File.ReadAllText(Path.Combine(ExportRemote(FileType.Excel2003, "xls"), "Shop.xls"));
            StringAssert.Contains("Price", text);
            StringAssert.Contains("Tea towel", text);
        }

        [Test]
        public void Excel2007HoldsTheColumnsAndRows()
        {
            using (var package = new ExcelPackage(new FileInfo(Path.Combine(ExportRemote(FileType.Excel2007, "xlsx"), "Shop.xlsx"))))
            {
                var sheet = package.Workbook.Worksheets.First();
                // ExcelPackage cells are 1-based: row 1 holds the header and Tea towel, the third
                // task row, sits in row 4.
                Assert.AreEqual("Title", sheet.Cells[1, 1].Text);
                Assert.AreEqual("Tea towel", sheet.Cells[4, 1].Text);
            }
        }

        [Test]
        public void CsvHoldsTheColumnsAndRowsQuoted()
        {
            var lines = File.ReadAllLines(Path.Combine(ExportRemote(FileType.CSV, "csv"), "Shop.csv"));
            // Every field, header included, is wrapped in double quotes.
            Assert.AreEqual("\"Title\",\"Price\",\"Url\"", lines[0]);
            // The second data row: quotes inside a value are doubled and its comma stays inside
            // the quoted field.
            Assert.AreEqual("\"Green \"\"mug\"\", large\",\"4.50\",\"http://shop.example/mug\"", lines[2]);
            // One header line plus the three rows of task-1.
            Assert.AreEqual(4, lines.Length);
        }

        [Test]
        public void HtmlWritesOnePagePerRow()
        {
            string folder = ExportRemote(FileType.HTML, "html");
            // Sorting by file name lines the pages up with the rows, Blue kettle first and Tea
            // towel third.
            var pages = Directory.GetFiles(folder).OrderBy(f => f).ToList();
            Assert.AreEqual(3, pages.Count);
            StringAssert.Contains("Blue kettle", File.ReadAllText(pages[0]));
            StringAssert.Contains("Tea towel", File.ReadAllText(pages[2]));
            // a table of several rows makes one page that holds them all
            var table = new DataTable();
            table.Columns.Add("Title");
            table.Rows.Add("kettle");
            table.Rows.Add("mug");
            // ExportToFile is given the two-row table and a single file name.
            ExportWrapper.ExportToFile(table, Path.Combine(folder, "both.html"), FileType.HTML);
            StringAssert.Contains("kettle", File.ReadAllText(Path.Combine(folder, "both.html")));
            // With no folder in the name the counter goes before the extension: Shop.html gives
            // Shop(1).html.
            Assert.AreEqual("Shop(1).html", ExportWrapper.NewFileName("Shop.html"), "a name without a folder stays in the working folder");
        }

        [Test]
        public void NotExportedDataIsGoneOnceExportedAndAnEmptyTaskHasNoFile()
        {
            ApiStandIn.LogOn();
            int files;
            // With ServerAndNotExported, task-2 still has rows to write, so one file is planned.
            Export("task-2", SourceType.ServerAndNotExported, FileType.CSV, new TaskRemoteDataFetcher("task-2"), "csv", out files);
            Assert.AreEqual(1, files);
            var again = new ExportDataPresenter(new View(), "task-2", "Shop", "./", SourceType.ServerAndNotExported, FileType.CSV, new TaskRemoteDataFetcher("task-2"));
            // After that export the same task has nothing left that is not exported, so a new
            // presenter plans no file.
            Assert.AreEqual(0, again.GetExportStrategy());
            var empty = new ExportDataPresenter(new View(), "task-empty", "Empty", "./", SourceType.Server, FileType.CSV, new TaskRemoteDataFetcher("task-empty"));
            // A task with no rows also plans no file.
            Assert.AreEqual(0, empty.GetExportStrategy());
        }

        [Test]
        public void LocalRowsAreExportedWithoutDuplicates()
        {
            string taskId = Guid.NewGuid().ToString();
            // Three local files of one JSON object each; the third repeats mug and is flagged
            // IsDuplicated.
            new TaskFileStorage().SaveFiles(new[] { "kettle", "mug", "mug" }.Select((title, i) => new TaskFile
            {
                TaskId = taskId, FileId = i.ToString(), Filename = i + ".json", Status = TaskFileStatus.New, IsDuplicated = i == 2,
                Contents = Encoding.UTF8.GetBytes("{\"Title\":\"" + title + "\"}")
            }));
            int files;
            var lines = File.ReadAllLines(Path.Combine(Export(taskId, SourceType.Local, FileType.CSV, new TaskLocalDataFatcher(true, taskId), "csv", out files), "Shop.csv"));
            // Only the header and the two rows not flagged as duplicates are written.
            CollectionAssert.AreEqual(new[] { "\"Title\"", "\"kettle\"", "\"mug\"" }, lines);
        }

        [Test]
        public void AWrongPasswordIsRefused()
        {
            // A wrong password makes GetToken throw AccessException carrying the error code
            // invalid_grant.
            var refused = Assert.Throws<AccessException>(() => TokenManager.GetToken("demo", "wrong"));
            Assert.AreEqual("invalid_grant", refused.Error);
        }

        /// <summary>The chooser of task-1, once it has logged on and loaded the plug-ins.</summary>
        internal static Octopus.DataExporter.View.SelectFileType LoadedChooser()
        {
            Environment.CurrentDirectory = TestContext.CurrentContext.TestDirectory;
            var chooser = new Octopus.DataExporter.View.SelectFileType();
            // Loads task-1 from the server with the demo logon; plug-in loading is awaited by the
            // loop below.
            chooser.LoadControl("task-1", "Shop", SourceType.Server, false, "demo", "demo-password", null);
            // Polls every 100 ms for up to 100 tries, about ten seconds, then waits half a second
            // more in any case; the chooser is returned even if plug-ins never report initialized.
            for (int i = 0; i < 100 && !PluginSystem.IsInitialized; i++)
            {
                Thread.Sleep(100);
            }
            Thread.Sleep(500);
            return chooser;
        }

        [Test]
        public void ChooserSavesListsAndRemovesPluginSettingsByType()
        {
            var chooser = LoadedChooser();
            string name = Guid.NewGuid().ToString();
            // SaveSettings returns 1 here, for a name not saved before.
            Assert.AreEqual(1, chooser.SaveSettings(new Octopus.Plugin.Contract.ExportSettings { ConfigType = Octopus.Plugin.Contract.ExporterType.WebSiteManual, Name = name, Content = "<x/>" }));
            Assert.IsTrue(chooser.GetSettingsList(Octopus.Plugin.Contract.ExporterType.WebSiteManual).Any(c => c.Name == name && c.Content == "<x/>"));
            // Settings are kept per ExporterType, so the same name is absent from the
            // DatabaseManual list; ?? treats a null list as empty.
            Assert.IsFalse((chooser.GetSettingsList(Octopus.Plugin.Contract.ExporterType.DatabaseManual) ?? new List<Octopus.Plugin.Contract.ExportSettings>()).Any(c => c.Name == name));
            chooser.RemoveSettings(name, Octopus.Plugin.Contract.ExporterType.WebSiteManual);
            Assert.IsFalse((chooser.GetSettingsList(Octopus.Plugin.Contract.ExporterType.WebSiteManual) ?? new List<Octopus.Plugin.Contract.ExportSettings>()).Any(c => c.Name == name));
        }

        [Test]
        public void TheMainApplicationAsksTheWindowForItsStatusThenClosesIt()
        {
            // the window runs in a domain of its own, with a config that points it at the API stand-in
            string folder = TestContext.CurrentContext.TestDirectory, config = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".config");
            // The window's config is copied to a temporary file with its API address replaced by
            // ApiStandIn.Url, leaving the config in the test folder unchanged.
            File.WriteAllText(config, File.ReadAllText(Path.Combine(folder, "Octopus.DataExporter.exe.config")).Replace("http://127.0.0.1:8085", ApiStandIn.Url));
            // The new domain loads assemblies from the test folder but reads the copied config.
            var domain = AppDomain.CreateDomain("window", null, new AppDomainSetup { ApplicationBase = folder, ConfigurationFile = config });
            // The window gets task-1 with the demo logon and the key test-key, which every query
            // below passes too.
            var window = new Thread(() => domain.ExecuteAssembly(Path.Combine(folder, "Octopus.DataExporter.exe"), new[] { "task-1", "Shop", "Server", "demo", "demo-password", "false", "", "test-key" }));
            // Windows Forms needs a single-threaded apartment on the thread that runs the window.
            window.SetApartmentState(ApartmentState.STA);
            window.Start();
            // Each query runs the main application program under mono with the window command, the
            // shared key and an action, and returns its trimmed standard output.
            Func<string, string> ask = action =>
            {
                var mainApplication = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
                    "\"" + Path.Combine(folder, "Octopus.Examples.exe") + "\" window test-key " + action) { UseShellExecute = false, RedirectStandardOutput = true });
                string reply = mainApplication.StandardOutput.ReadToEnd().Trim();
                mainApplication.WaitForExit();
                return reply;
            };
            string status = "";
            // Polls every half second, up to 40 times (20 seconds), until the window gives any
            // answer.
            for (int i = 0; i < 40 && status == ""; i++)
            {
                Thread.Sleep(500);
                status = ask("ExportProcessStatus");
            }
            // Before OK is pressed the window reports None.
            Assert.AreEqual("None", status, "asked before OK");
            // Closing also answers None, after which the window's thread must end within 20
            // seconds.
            Assert.AreEqual("None", ask("CloseExportProcess"));
            Assert.IsTrue(window.Join(20000), "the window closes and the program ends");
        }
    }
}
