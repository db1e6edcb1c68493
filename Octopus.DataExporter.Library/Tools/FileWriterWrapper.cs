using System;

using Octopus.DataExporter.Library.Tools;

using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Diagnostics;
using System.IO;
using System.Data;


namespace Octopus.DataExporter.Library.Tools
{
    /// <summary>
    /// Writes Excel files in a separate Octopus.FileWriter.exe process. That process pulls rows
    /// over IPC from FileSource in this process.
    /// </summary>
    public class FileWriterWrapper
    {
        public static string StartIpcServer()
        {
            string strChannelID = System.Guid.NewGuid().ToString();

            string strChannelUri = string.Format("ipc://{0}/FileSource", strChannelID);

            IpcServerChannel svrChannel = new IpcServerChannel(strChannelID);
            ChannelServices.RegisterChannel(svrChannel, false);

            // SingleCall creates a new FileSource for every remote call, so all shared state has
            // to live in its static members.
            RemotingConfiguration.RegisterWellKnownServiceType( typeof(FileSource),  "FileSource",  WellKnownObjectMode.SingleCall);

            return strChannelUri;
        }



        /// <summary>
        /// Entry point for the child process. It pulls the schema and rows, writes the file and
        /// reports the result through Notify. It then ends the process with exit code 0 on every
        /// path.
        /// </summary>
        public static void WriteFile(string channelUri)
        {
            FileSource remoteFileSource = null;
            try
            {
                IpcClientChannel client = new IpcClientChannel();
                ChannelServices.RegisterChannel(client, false);

                /*use the file source which is created by main process*/
                remoteFileSource = (FileSource)Activator.GetObject(typeof(FileSource), channelUri);

                if (remoteFileSource == null)
                {
                    Console.WriteLine("could not locate server");
                }
                else
                {
                    Octopus.DataExporter.Library.Enum.FileType fileType = remoteFileSource.GetFileType();

                    DataTable table = remoteFileSource.GetSchema();

                    bool noOutofBoundException = false;
                    try
                    {
                        // Each GetData call removes one row on the server side and sets the flag
                        // once none remain. A null return means the source was already empty.
                        while (!noOutofBoundException)
                        {
                            object[] data = remoteFileSource.GetData(ref noOutofBoundException);

                            if (data != null)
                            {
                                table.Rows.Add(data);
                            }
                        }
                    }
                    catch (OutOfMemoryException)
                    {
                        // Reporting false lets the parent retry with its rows split in half.
                        remoteFileSource.Notify(false);
                        Environment.Exit(0);
                    }

                    if (table == null)
                    {
                        remoteFileSource.Notify(false);
                        Environment.Exit(0);
                    }
                    string target = remoteFileSource.GetTarget();

                    // Only the two Excel types produce a file here.
                    if (fileType == Enum.FileType.Excel2003)
                    {
                        ExcelHelper.ConvertToExcel2003(table, target);
                    }
                    else if (fileType == Enum.FileType.Excel2007)
                    {
                        ExcelHelper.ConvertToExcel2007(table, target);
                    }
                    remoteFileSource.Notify(true);

                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
                // The parent is told of the failure instead of waiting for the timeout, unless
                // the channel itself failed.
                try { if (remoteFileSource != null) remoteFileSource.Notify(false); } catch (System.Exception) { }
            }

            // The parent reads the outcome from FileSource.Status, not from this exit code.
            Environment.Exit(0);
        }

        



        /// <summary>
        /// Picks a free file name, publishes the table through FileSource's statics and starts the
        /// child process. It then blocks until Notify or the wait timeout. On failure with more
        /// than two rows left, each half is written recursively under its own numbered name, and
        /// fileDuplicateIndex is shared across all of them.
        /// </summary>
        public static void WriteFile(DataTable data, string fileName, Octopus.DataExporter.Library.Enum.FileType fileType, string serviceUri, ref int fileDuplicateIndex)
        {
            try
            {
                while (File.Exists(fileName))
                {
                    fileDuplicateIndex++;
                    // Cuts off an existing "(n)" suffix of the file name (not of a folder), or else
                    // the extension, and appends the next index. "out.xlsx" becomes "out(1).xlsx",
                    // then "out(2).xlsx". FileType 0 gives xls and any other value gives xlsx.
                    fileName = string.Format(@"{0}({1}).{2}", fileName.Substring(0, fileName.LastIndexOf('(') > fileName.LastIndexOfAny(new[] { '\\', '/' }) ? fileName.LastIndexOf('(') : fileName.LastIndexOf('.')), fileDuplicateIndex, (int)fileType == 0 ? "xls" : "xlsx");
                }

                // The child's FileSource instances read these statics, so they must be set before
                // the process starts.
                FileSource.Target = fileName;

                FileSource.FileType = fileType;

                // The child fetches from a copy, so data keeps every row for a retry.
                FileSource.Data = data.Copy();
                // A child that ends or times out without Notify leaves this failure status.
                FileSource.Status = false;

                System.Diagnostics.ProcessStartInfo processStartInfo = new System.Diagnostics.ProcessStartInfo("Octopus.FileWriter.exe", string.Format("\"{0}\"", serviceUri));



                System.Diagnostics.Process FBXIn = new System.Diagnostics.Process();

                FBXIn.StartInfo = processStartInfo;

                FBXIn.Start();

                FileSource.WaitOne();

                // data still holds every row, because the child fetched from a copy, so the split
                // covers the rows the failed child did not write.
                if (!FileSource.Status && data.Rows.Count > 2)
                {
                    // rowsNum is half the row count. With 7 rows, rowsNum is 3 and the halves hold
                    // 3 and 4 rows, because the remainder goes to the last table; 3 rows give three
                    // tables of one row.
                    DataSet halves = FileWriterWrapper.SplitDataTable(data, data.Rows.Count / 2);
                    for (int i = 0; i < halves.Tables.Count; i++)
                    {
                        FileSource.Data = halves.Tables[i];

                        WriteFile(FileSource.Data, fileName, fileType, serviceUri, ref fileDuplicateIndex);
                    }
                }
            }
            catch (System.Exception e)
            {
                throw e;
            }
        }

        public static void ExportToCsv(DataTable data, string fileName, Octopus.DataExporter.Library.Enum.FileType fileType, ref int fileDuplicateIndex)
        {

            while (File.Exists(fileName))
            {
                fileDuplicateIndex++;
                fileName = string.Format(@"{0}({1}).{2}", fileName.Substring(0, fileName.LastIndexOf('(') > fileName.LastIndexOfAny(new[] { '\\', '/' }) ? fileName.LastIndexOf('(') : fileName.LastIndexOf('.')), fileDuplicateIndex, "csv");
            }

            ExportTextHelper.ExportToCsv(data, fileName);
        }

        /// <summary>
        /// Splits into Count / rowsNum tables of rowsNum rows and adds the leftover rows to the
        /// last one. With 10 rows and rowsNum 4 the result is tables of 4 and 6 rows. rowsNum 0
        /// throws DivideByZeroException.
        /// </summary>
        public static DataSet SplitDataTable(DataTable originalTab, int rowsNum)
        {
            int tabsNum = originalTab.Rows.Count / rowsNum;
            int refRows = originalTab.Rows.Count % rowsNum;//更加精确的拆分(只适用于精确)
            DataSet dataSet = new DataSet();
            if (tabsNum == 0)
            {
                // Fewer rows than rowsNum returns originalTab itself. Add throws if that table
                // already belongs to another DataSet.
                dataSet.Tables.Add(originalTab);
            }
            else
            {
                DataTable[] TabArray = new DataTable[tabsNum];//创建一个数组来储存生成的所有DataTabl
                for (int i = 0; i < tabsNum; i++)
                {
                    TabArray[i] = new DataTable();
                    foreach (DataColumn column in originalTab.Columns)
                    {
                        // Only column names and types are copied, with no keys, constraints or
                        // expressions. ImportRow then copies values and row state.
                        TabArray[i].Columns.Add(column.ColumnName, column.DataType);
                    }
                }
                for (int i = 0; i < tabsNum; i++)
                {
                    if (i != tabsNum - 1)
                    {
                        for (int j = i * rowsNum; j < (i + 1) * rowsNum; j++)
                        {
                            TabArray[i].ImportRow(originalTab.Rows[j]);
                        }
                    }
                    else
                    {
                        for (int j = i * rowsNum; j < (i + 1) * rowsNum + refRows; j++)
                        {
                            TabArray[i].ImportRow(originalTab.Rows[j]);
                        }
                    }
                }
                foreach (var item in TabArray)
                {
                    dataSet.Tables.Add(item);
                }
            }

            return dataSet;
        }


    }
}
