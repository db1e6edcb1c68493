/*
 * Shows a browser address bar: a URL box, a status picture at its left end and an operation button
 * at its right. Setting Status swaps the picture and button images. ShowUrl and ShowDocumentTitle
 * switch the box between real text and a placeholder. The button stays disabled until a
 * ButtonClick handler is attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Octopus.UIFramework.Controls
{
    public partial class OctopusBrowserNavigationBar : UserControl
    {
        private BrowserStatus _status;

        public OctopusBrowserNavigationBar()
        {
            InitializeComponent();

            // The 28-pixel left padding keeps text clear of the status picture placed over the
            // box's left end; read-only and the larger font replace the designer values.
            this.octopusPlaceholderTextBox_Url.Padding = new Padding(28, 3, 3, 3);
            this.octopusPlaceholderTextBox_Url.ReadOnly = true;
            this.octopusPlaceholderTextBox_Url.Font = new Font(this.octopusPlaceholderTextBox_Url.Font.FontFamily, 12);

            // Stays disabled until a handler is added through ButtonClick.
            this.button_Operation.Enabled = false;
        }

        #region Events

        public event EventHandler ButtonClick
        {
            add 
            {
                this.button_Operation.Enabled = true;
                this.button_Operation.Click += value;
            }
            remove 
            {
                // Removing any one handler disables the button, even if other handlers are still
                // attached.
                this.button_Operation.Enabled = false;
                this.button_Operation.Click -= value;
            }
        }

        #endregion

        #region Properties

        public BrowserStatus Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
                // Only Completed shows the reload and completed images; every other value shows
                // cancel and loading.
                if (_status == BrowserStatus.Completed)
                {
                    this.button_Operation.Image = ImageResources.BrowserReload;
                    this.pictureBox_Status.Image = ImageResources.BrowserCompleted;
                }
                else
                {
                    this.button_Operation.Image = ImageResources.BrowserCancel;
                    this.pictureBox_Status.Image = ImageResources.BrowserLoading;
                }
            }
        }

        public Boolean ReadOnly
        {
            set
            {
                this.octopusPlaceholderTextBox_Url.ReadOnly = value;
            }

        }

        #endregion

        #region Functions

        public void ShowUrl(string url)
        {
            this.octopusPlaceholderTextBox_Url.HidePlaceholder();
            this.octopusPlaceholderTextBox_Url.Text = url;
        }

        public void ShowDocumentTitle(string title)
        {
            // The title goes in as placeholder, while ShowUrl hides the placeholder and puts the
            // URL in Text.
            this.octopusPlaceholderTextBox_Url.ShowPlaceholder(title);
        }

        #endregion

        #region Overrides
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
