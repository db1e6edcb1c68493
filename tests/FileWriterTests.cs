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
        [Test]
        public void WriterProcessWritesTheTableSharedOverIpc()
        {
            Environment.CurrentDirectory = TestContext.CurrentContext.TestDirectory;
            var table = new DataTable("rows");
            table.Columns.Add("Name");
            table.Columns.Add("Price");
            table.Rows.Add("apple", "3");
            table.Rows.Add("pear", "5");
            string target = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
            int duplicateIndex = 0;

            string uri = FileWriterWrapper.StartIpcServer();
            FileWriterWrapper.WriteFile(table, target, FileType.Excel2003, uri, ref duplicateIndex);

            Assert.IsTrue(FileSource.Status);
            string written = File.ReadAllText(target);
            StringAssert.Contains("Price", written);
            StringAssert.Contains("pear", written);
        }
    }
}
