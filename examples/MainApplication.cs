/*
 * An example of the main application's part, which the first commit does not hold: it asks an
 * exporter window started with a key for its export's status, or closes it, over IPC; and it
 * writes a table to an Excel file through the exporter library, which starts
 * Octopus.FileWriter.exe from the working folder.
 */
using System;
using System.Data;
using Octopus.Common.IPC;
using Octopus.DataExporter.Library.Enum;
using Octopus.DataExporter.Library.Tools;

namespace Octopus.Examples
{
    class MainApplication
    {
        /// <summary>
        /// window key ExportProcessStatus|CloseExportProcess|(another SharedActionType), or write fileName.xls|fileName.xlsx
        /// </summary>
        static void Main(string[] args)
        {
            if (args[0] == "window")
            {
                var channel = new IPCClient().GetChannelSharedMem(IPCGlobal.IPC_KEY_PREFIX_DATA_EXPORTER + args[1]);
                var action = (SharedActionType)System.Enum.Parse(typeof(SharedActionType), args[2]);
                channel.NotifyServer(new NotifyMessage { ActionType = action });
                // Only the status and the close are answered; any other message brings the window forward.
                if (action == SharedActionType.ExportProcessStatus || action == SharedActionType.CloseExportProcess)
                {
                    channel.WaitOneServer();
                    Console.WriteLine(channel.GetDataStatus().MessageContent);
                }
                return;
            }
            var table = new DataTable("Shop");
            table.Columns.Add("Title");
            table.Columns.Add("Price");
            table.Rows.Add("Blue kettle", "12.00");
            table.Rows.Add("Green mug", "4.50");
            table.Rows.Add("Tea towel", "3.20");
            int fileDuplicateIndex = 0;
            FileWriterWrapper.WriteFile(table, args[1], args[1].EndsWith(".xls") ? FileType.Excel2003 : FileType.Excel2007,
                FileWriterWrapper.StartIpcServer(), ref fileDuplicateIndex);
            Console.WriteLine(FileSource.Status ? "written" : "not written");
        }
    }
}
