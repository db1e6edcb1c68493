/*
 * Hosts one supplied UserControl in a full-size panel and ties closing the form to ending the
 * process. SetUserControl must run before the form loads, because the Load handler docks that
 * control and sizes the form from it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Octopus.UIFramework.Forms;

namespace Octopus.DataExporter
{
    public partial class Form_PluginComponent : OctopusForm
    {
        UserControl _userControl = null;

        public Form_PluginComponent()
            : base()
        {
            InitializeComponent();
            FormClosed += new FormClosedEventHandler(Form_PluginComponent_FormClosed);
            FormClosing += Form_PluginComponent_FormClosing;
        }

        void Form_PluginComponent_FormClosing(object sender, FormClosingEventArgs e)
        {
            var dlgResult = OctopusMessageBox.Show(Resources.Properties.Resources.Confirm, Resources.Properties.Resources.ConfirmClose, UIFramework.Forms.MessageType.YesNo);

            // Any answer other than Yes cancels the close. The prompt also appears when code calls
            // Close().
            e.Cancel = dlgResult != DialogResult.Yes;
        }

        void Form_PluginComponent_FormClosed(object sender, FormClosedEventArgs e)
        {
            Environment.Exit(0);
        }

        public void SetUserControl(UserControl uc)
        {
            _userControl = uc;
        }

        private void Form_PluginComponent_Load(object sender, EventArgs e)
        {
            _userControl.Dock = DockStyle.Fill;
            this.pnlContainer.Controls.Add(_userControl);
            //卸载掉最大化按钮
            this.OctopusWinButton.ShowMax = false;
            this.MaximumSize = _userControl.MaximumSize;
            // The minimum adds 10 pixels of width and the window-button bar's height to the
            // control's own minimum.
            this.MinimumSize = new Size(_userControl.MinimumSize.Width + 10,
                                        _userControl.MinimumSize.Height + this.OctopusWinButton.Height);
        }

    }
}
