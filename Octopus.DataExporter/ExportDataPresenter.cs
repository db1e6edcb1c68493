/*
 * Runs an export on a background thread. Pages of up to 1000 rows come from the fetcher and
 * collect in a buffer table, which is written whenever it holds a file's worth of rows, or, for
 * CSV, at the end of each page. The first page's total decides whether output goes to one file or
 * to numbered ones. The view gets progress after every page and a final status, while Cancel, Stop
 * and Finish set a volatile flag that the loop checks before each page.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using Octopus.DataExporter.Enum;
using Octopus.Models;
using Octopus.Plugin.Management;
using Octopus.Plugin.Management.Utils;
using Octopus.UIFramework.Forms;
using Localization = Octopus.Resources.Properties;

namespace Octopus.DataExporter
{
    /// <summary>
    /// Exports a task's rows page by page to one or more files of the chosen type and reports the
    /// progress to the view.
    /// </summary>
    public class ExportDataPresenter
    {
        private const int PageSize = 1000;

        private readonly IExportDataView _view;
        private readonly SourceType _source;
        private readonly FileType _fileType;
        private readonly ITaskDataFetcher _fetcher;
        /// <summary>
        /// Written by the UI thread and read by the export thread; volatile makes each read see the
        /// latest write. It is only checked between pages, so a stop takes effect after the current
        /// page.
        /// </summary>
        private volatile bool _stopped;

        public ExportDataPresenter(IExportDataView view, string taskId, string taskName, string target, SourceType source, FileType fileType, ITaskDataFetcher fetcher)
        {
            _view = view;
            _source = source;
            _fileType = fileType;
            _fetcher = fetcher;
            FileName = target;
        }

        /// <summary>The file to write; with several files, each gets a numbered name beside it.</summary>
        public string FileName { get; set; }

        /// <summary>
        /// The number of files the export writes: an Excel sheet holds a limited number of rows,
        /// an HTML page one row, and a CSV file all of them; 0 when the task has no rows.
        /// </summary>
        public int GetExportStrategy()
        {
            int total = 0;
            // A one-row page is read only for the total it reports through the ref argument.
            LoadPage(1, 1, new DataSet(), ref total);
            return FileCount(total);
        }

        private int FileCount(int total)
        {
            int rowsPerFile = RowsPerFile;
            // Ceiling division is done in long because rowsPerFile can be int.MaxValue. For
            // example, Excel2003 with 70000 rows gives (70000 + 65534) / 65535 = 2 files, and CSV
            // with 5 rows gives 1.
            return total <= 0 ? 0 : (int)((total + (long)rowsPerFile - 1) / rowsPerFile);
        }

        public void StartExportAsync()
        {
            _view.CurrentStatus = Localization.Resources.TaskDataIsExporting;
            new Thread(Export) { IsBackground = true }.Start();
        }

        /// <summary>Asks the user before an unfinished export is cancelled.</summary>
        public bool Cancel()
        {
            if (_view.IsFinished)
            {
                return true;
            }
            if (OctopusMessageBox.Show(Localization.Resources.WarningMessage, Localization.Resources.ConfirmClose, MessageType.YesNo) != System.Windows.Forms.DialogResult.Yes)
            {
                return false;
            }
            _stopped = true;
            return true;
        }

        public void Stop()
        {
            _stopped = true;
        }

        public void Finish()
        {
            Stop();
        }

        public void OpenCurrentFolder()
        {
            FileHelper.OpenFolder(Path.GetDirectoryName(Path.GetFullPath(FileName)));
        }

        private int RowsPerFile
        {
            get
            {
                switch (_fileType)
                {
                    case FileType.Excel2003:
                        return 65535;
                    case FileType.Excel2007:
                        return 1048575;
                    case FileType.HTML:
                        return 1;
                    default:
                        // CSV and any other type put every row into one file.
                        return int.MaxValue;
                }
            }
        }

        private void LoadPage(int pageIndex, int pageSize, DataSet data, ref int total)
        {
            if (_source == SourceType.ServerAndNotExported)
            {
                // The page is never marked exported here; the last argument is always false.
                _fetcher.LoadNotExportedDataPaged(pageIndex, pageSize, data, ref total, false);
            }
            else
            {
                _fetcher.LoadDataPaged(pageIndex, pageSize, data, ref total, false);
            }
        }

        private void Export()
        {
            try
            {
                bool multiFile = false;
                int total = 0;
                int exported = 0;
                DataTable buffer = null;
                // total is refreshed by each LoadPage, so the row-count test only applies from
                // page 2 on; page 1 always runs to learn the total.
                for (int page = 1; !_stopped && (page == 1 || exported < total); page++)
                {
                    var data = new DataSet();
                    LoadPage(page, PageSize, data, ref total);
                    if (page == 1)
                    {
                        // The first page tells the total, so whether the rows fill several files.
                        multiFile = FileCount(total) > 1;
                        // Only a single-file export writes to FileName itself, so only then is an
                        // older file there removed first.
                        if (!multiFile && File.Exists(FileName))
                        {
                            File.Delete(FileName);
                        }
                    }
                    if (data.Tables.Count == 0 || data.Tables[0].Rows.Count == 0)
                    {
                        // An empty page ends the loop even if exported is below total; unless the
                        // export was stopped, the buffered rows are still written below.
                        break;
                    }
                    foreach (DataRow row in data.Tables[0].Rows)
                    {
                        if (buffer == null)
                        {
                            // The buffer takes the columns of the page it starts in and carries
                            // rows across pages. Excel2003 with 70000 rows writes 65535 during
                            // page 66 and the other 4465 after the loop.
                            buffer = data.Tables[0].Clone();
                        }
                        buffer.ImportRow(row);
                        if (buffer.Rows.Count >= RowsPerFile)
                        {
                            Write(buffer, multiFile);
                            buffer = null;
                        }
                    }
                    // CSV is written page by page, so no more than one page is buffered.
                    if (_fileType == FileType.CSV && buffer != null)
                    {
                        Write(buffer, multiFile);
                        buffer = null;
                    }
                    exported += data.Tables[0].Rows.Count;
                    _view.ChangeProgress(string.Format("{0}/{1}", exported, total), exported, total);
                }
                if (_stopped)
                {
                    // A stopped export leaves buffered rows unwritten, skips ExportFinished and
                    // leaves IsFinished false, so Cancel asks again next time.
                    _view.CurrentStatus = Localization.Resources.ExportTerminated;
                    return;
                }
                if (buffer != null)
                {
                    Write(buffer, multiFile);
                }
                // The fetcher hears of the end only after the last file is written.
                _fetcher.ExportFinished();
                _view.IsFinished = true;
                _view.CurrentStatus = Localization.Resources.Finished;
            }
            catch (Exception ex)
            {
                // Any failure, from fetching or writing, ends the export with IsFinished still
                // false.
                GlobalCache.ReportException(ex);
                _view.CurrentStatus = Localization.Resources.FetchDataFailedExportStopedRemind;
            }
        }

        private void Write(DataTable table, bool multiFile)
        {
            ExportWrapper.ExportToFile(table, multiFile ? ExportWrapper.NewFileName(FileName) : FileName, _fileType);
        }
    }
}
