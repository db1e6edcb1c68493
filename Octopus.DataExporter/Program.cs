using System;
using System.Windows.Forms;
using Octopus.DataExporter.View;
using Octopus.Models;
using Octopus.UIFramework.Forms;

namespace Octopus.DataExporter
{
    static class Program
    {
        /// <summary>
        /// Opens the export type chooser for a task:
        /// taskId taskName Local|Server|ServerAndNotExported userName password [excludeDuplicate] [columns] [ipcKey]
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("usage: Octopus.DataExporter.exe taskId taskName Local|Server|ServerAndNotExported userName password [excludeDuplicate] [columns] [ipcKey]");
                return;
            }
            var selectFileType = new SelectFileType();
            var form = new OctopusForm { ClientSize = selectFileType.Size, StartPosition = FormStartPosition.CenterScreen, Icon = Properties.Resources.app };
            form.Controls.Add(selectFileType);
            selectFileType.LoadControl(args[0], args[1], (SourceType)System.Enum.Parse(typeof(SourceType), args[2]),
                args.Length > 5 && bool.Parse(args[5]), args[3], args[4], args.Length > 6 ? args[6] : null);
            form.Text = selectFileType.Text;
            GlobalCache.CurrentForm = form;
            // The main application's key: it asks this window for the export's status or closes it.
            if (args.Length > 7)
            {
                IPCHelper.StartIPCServer(args[7]);
            }
            Application.Run(form);
            if (args.Length > 7)
            {
                IPCHelper.StopIPCServer();
            }
        }
    }
}
