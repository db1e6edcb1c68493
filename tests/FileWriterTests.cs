/*
 * Checks the separate file-writer program: FileWriterWrapper starts one IPC server per test
 * process, shares a DataTable through it and has the writer produce the file, with
 * FileSource.Status telling whether the write succeeded. The tests cover a successful write
 * followed by a renamed duplicate, a target that cannot be written, and the writer program run
 * directly with only the IPC address on its command line.
 */
using System;
using System.Data;
using System.IO;
using NUnit.Framework;
using Octopus.DataExporter.Library.Enum;
using Octopus.DataExporter.Library.Tools;

namespace Octopus.Tests
{
    [TestFixture]
    public class FileWriterTests
    {
        private static string _uri;

        /// <summary>The writer's IPC server can be started once per process.</summary>
        private static string Uri => _uri ?? (_uri = FileWriterWrapper.StartIpcServer());

        /// <summary>A table of one row.</summary>
        private static DataTable Plum()
        {
            var table = new DataTable("rows");
            table.Columns.Add("Name");
            table.Rows.Add("plum");
            return table;
        }

        [Test]
        public void WriterProcessWritesTheTableSharedOverIpc()
        {
            Environment.CurrentDirectory = TestContext.CurrentContext.TestDirectory;
            var table = new DataTable("rows");
            table.Columns.Add("Name");
            table.Columns.Add("Price");
            table.Rows.Add("apple", "3");
            table.Rows.Add("pear", "5");
            // a folder name with a parenthesis, and a second file of the same name
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "(" + Guid.NewGuid() + ")")).FullName;
            string target = Path.Combine(folder, "shop.xls");
            int duplicateIndex = 0;

            string uri = Uri;
            FileWriterWrapper.WriteFile(table, target, FileType.Excel2003, uri, ref duplicateIndex);
            // The second write to the same target finds shop.xls present and goes to shop(1).xls,
            // checked below.
            FileWriterWrapper.WriteFile(table, target, FileType.Excel2003, uri, ref duplicateIndex);

            // Status is true once the writes have succeeded.
            Assert.IsTrue(FileSource.Status);
            string written = File.ReadAllText(target);
            StringAssert.Contains("Price", written);
            StringAssert.Contains("pear", written);
            StringAssert.Contains("pear", File.ReadAllText(Path.Combine(folder, "shop(1).xls")));
        }

        [Test]
        public void AWriteThatFailsIsReportedAsFailedWithoutWaitingForTheTimeout()
        {
            Environment.CurrentDirectory = TestContext.CurrentContext.TestDirectory;
            var table = Plum();
            int duplicateIndex = 0;
            string uri = Uri;
            // The GUID-named folder is never created, so the write must fail; it runs on a
            // background thread so a hung write cannot keep the test process alive.
            var write = new System.Threading.Thread(() => FileWriterWrapper.WriteFile(table, Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "missing.xls"), FileType.Excel2003, uri, ref duplicateIndex)) { IsBackground = true };
            write.Start();
            // The failing write must return within 60 seconds and leave Status false.
            Assert.IsTrue(write.Join(60000));
            Assert.IsFalse(FileSource.Status);
        }

        [Test]
        public void WriterProgramEndsWithExitCodeZeroOnceTheFileHoldsTheRows()
        {
            var table = Plum();
            // Target, type and data are put on FileSource before the writer starts, since its
            // command line carries only the IPC address.
            FileSource.Target = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            FileSource.FileType = FileType.Excel2003;
            FileSource.Data = table;
            string uri = Uri;
            var writer = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono",
                "\"" + Path.Combine(TestContext.CurrentContext.TestDirectory, "Octopus.FileWriter.exe") + "\" \"" + uri + "\"")
            { UseShellExecute = false });
            // The writer must exit within 30 seconds with code 0, and only then is the file read.
            Assert.IsTrue(writer.WaitForExit(30000));
            Assert.AreEqual(0, writer.ExitCode);
            StringAssert.Contains("plum", File.ReadAllText(FileSource.Target));
        }
    }
}
