/*
 * Hosts the config management control in a window that hides to the tray when minimized. It comes
 * back from the tray icon, its menu, or an IPC message. Closing, whether by the window button or
 * the tray Exit item, asks for confirmation and is cancelled unless the user answers Yes.
 */
using System;
using System.Windows.Forms;
using Octopus.Common.IPC;
using Octopus.Plugin.Contract;
using Octopus.Plugin.Management;
using Octopus.Resources.Properties;
using Octopus.UIFramework;
using Octopus.UIFramework.Forms;
using Octopus.API.SDK;

namespace Octopus.ScheduledDataExporter
{
    public partial class Frm_ScheduledExportingManager : OctopusForm
    {
        public Frm_ScheduledExportingManager()
        {
            // Controls must exist before Localize replaces their designer texts with resource
            // strings.
            this.InitializeComponent();
            this.Localize();

            this.IsShowTitle = true;
            notifyIcon1.ContextMenuStrip = contextMenuStrip1;
            this.OctopusWinButton.ShowMax = false;
            this.OctopusWinButton.TabStop = false;
            this.TextAlign = UIFramework.Forms.TextAlign.Center;
            FormClosing += Frm_ScheduledExportingManager_FormClosing;
        }

        
        void Frm_ScheduledExportingManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            var result = OctopusMessageBox.Show(Resources.Confirm, Resources.ConfirmClose, MessageType.YesNo);
            if (result != DialogResult.Yes)
            {
                // Cancelling here also aborts the Exit menu item, since that item goes through
                // Close.
                e.Cancel = true;
            }
        }

        private void Localize()
        {
            this.Text = Resources.OctopusScheduledExporter;

            ToolStripMenuItem_ShowMain.Text = Resources.ShowScheduledExporter;
            ToolStripMenuItem_exist.Text = Resources.Exit;

            this.notifyIcon1.Text = this.notifyIcon1.BalloonTipTitle = Resources.OctopusScheduledExporter;
           
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Only Minimized is handled. Restoring is done by notifyIcon1_DoubleClick.
            switch (this.WindowState)
            {
                case FormWindowState.Minimized:
                    {
                        this.Hide();
                        notifyIcon1.Visible = true;
                        this.ShowInTaskbar = false;
                        break;
                    }
            }
        }

        /// <summary>
        /// Internal so IPCHelper can restore the window when a message arrives. Showing the taskbar
        /// entry and hiding the tray icon reverses the minimize path.
        /// </summary>
        internal void notifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            this.ShowInTaskbar = true;
            notifyIcon1.Visible = false;

            this.Show();
            this.WindowState = FormWindowState.Normal;
            this.TopLevel = true;
        }

        private void ToolStripMenuItem_Show_Click(object sender, EventArgs e)
        {
            notifyIcon1_DoubleClick(sender, e);
        }

        private void ToolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
