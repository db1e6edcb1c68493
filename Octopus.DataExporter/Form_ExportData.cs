/*
 * Shows export progress while a presenter, created in the constructor with this form as its view,
 * does the export work. The export starts once the form is shown, and the presenter reports back
 * through ChangeProgress, CurrentStatus and IsFinished. Closing the form before the export
 * finishes asks the presenter to cancel, and the form stays open if that fails. After the export
 * finishes, the cancel button finishes the export and the status label opens the output folder;
 * both the cancel and finish paths end the process.
 */
using Octopus.DataExporter.Enum;
using Octopus.DataExporter.Properties;
using Octopus.Models;
using Octopus.Plugin.Management;
using Octopus.UIFramework;
using Octopus.UIFramework.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;
using Localization = Octopus.Resources.Properties;

namespace Octopus.DataExporter
{
    public partial class Form_ExportData : OctopusForm, IExportDataView
    {
        private ExportDataPresenter _presenter;
        /// <summary>
        /// Written through IsFinished; it decides whether the button, closing and status label act
        /// as cancel or finish.
        /// </summary>
        private bool _isFinished;

        public Form_ExportData(string taskId, string taskName, string target, SourceType source,FileType fileType, ITaskDataFetcher fetcher)
        {
            InitializeComponent();

            this._presenter = new ExportDataPresenter(this, taskId, taskName, target, source, fileType, fetcher);

            //Set Icon
            this.Icon = Properties.Resources.app;
            //Centerlize
            StartPosition = FormStartPosition.CenterScreen;
            // The export begins in the Shown handler, not in the constructor.
            Shown += Form_ExportData_Shown;
            Text = Localization.Resources.ExportData+ ": " + taskName;
            //Localize controls
            Localize();
            OctopusWinButton.ShowMax = false;
        }

        private void Localize()
        {
            Label_DataCount.Text = Localization.Resources.DataTotalCount;
            Button_Cancel.Text = Localization.Resources.CancelTxt;
        }

        private void Form_ExportData_Shown(object sender, EventArgs e)
        {
            this._presenter.StartExportAsync();
        }

        private void Form_ExportData_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A refused cancel sets e.Cancel, so the form stays open and Stop is not reached.
            if (!this._isFinished)
            {
                var result = this._presenter.Cancel();
                if (!result)
                {
                    e.Cancel = true;
                    return;
                }
            }

            this._presenter.Stop();
            DialogResult = DialogResult.OK;
        }

        public void ChangeProgress(string status, int currentValue, int totalValue)
        {
            // A zero total returns before any control changes, which avoids a division by zero
            // below.
            if (totalValue == 0)
            {
                return;
            }
            this.TryInvoke(new Action(() =>
            {
                if (status != null)
                {
                    this.Label_DataCountValue.Text = status;
                }
                // Integer percentage: 37 of 120 gives 3700 / 120 = 30.
                this.ProgressBar_Total.Value = 100 * currentValue / totalValue;
            }));
        }
        /// <summary>
        /// Builds the controls only: no presenter is created and the Shown handler is not attached.
        /// </summary>
        public Form_ExportData()
        {
            InitializeComponent();
        }
        public string CurrentStatus
        {
            set
            {
                this.TryInvoke(new Action(() =>
                {
                    this.Label_CurrentStatus.Text = value;
                    // This reads _isFinished when the invoked action runs, so IsFinished must be
                    // set before this status for the finished look to appear.
                    if (this._isFinished)
                    {
                        this.Button_Cancel.Text = Localization.Resources.Finish;
                        Font font = new Font(this.Label_CurrentStatus.Font, FontStyle.Underline);
                        this.Label_CurrentStatus.Font = font;
                        this.Label_CurrentStatus.Click += this.Label_CurrentStatus_Click;
                        this.Label_CurrentStatus.Cursor = Cursors.Hand;
                    }
                }));
            }
        }
        public bool IsFinished 
        { 
            get{ return this._isFinished;}
            // Also writes the shared GlobalCache flag, so code outside this form sees the same
            // state.
            set { GlobalCache.IsFinished = value;this._isFinished = value;} 
        }

        public void CancelExport()
        {
            // Runs the same path as a user click, passing null event args.
            Button_Cancel_Click(this.Button_Cancel, null);
        }

        public ExportDataPresenter Presenter
        {
            get { return this._presenter; }
        }
        private void Button_Cancel_Click(object sender, EventArgs e)
        {
            if (this._isFinished)
            {
                Button_Finished_Click(sender, e);
                return;
            }
            if (this._presenter.Cancel())
            {
                this.Label_CurrentStatus.Text = Localization.Resources.OperationCanceled;
                this.Button_Cancel.Enabled = false;
                this.DialogResult = DialogResult.Cancel;
                this.Close();

                // Ends the whole process right after the form is closed.
                Environment.Exit(0);
            }

        }

        private void Button_Finished_Click(object sender, EventArgs e)
        {
            this._presenter.Finish();

            Environment.Exit(0);
        }

        private void Label_CurrentStatus_Click(object sender, EventArgs e)
        {
            this._presenter.OpenCurrentFolder();
        }
    }
}
