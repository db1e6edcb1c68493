/*
 * Two WinForms heading controls. XWizardTitle docks a title label at the top and lets a
 * description label fill the rest. XWizardTip adds a bottom link whose click is re-raised as its
 * ClickNext event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Octopus.Plugin.OfficialExport2Web
{
    /// <summary>
    /// The heading of a wizard page: a title above its description.
    /// </summary>
    public class XWizardTitle : UserControl
    {
        protected readonly Label TitleLabel = new Label { Dock = DockStyle.Top, Height = 30 };
        protected readonly Label DescriptionLabel = new Label { Dock = DockStyle.Fill };

        public XWizardTitle()
        {
            // The Fill description is added first, so it is docked after the Top title and fills
            // only the space below it.
            Controls.Add(DescriptionLabel);
            Controls.Add(TitleLabel);
        }

        public string Title
        {
            get { return TitleLabel.Text; }
            set { TitleLabel.Text = value; }
        }

        public string Description
        {
            get { return DescriptionLabel.Text; }
            set { DescriptionLabel.Text = value; }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // The title follows the control's font at 1.5 times its size in bold, e.g. 9pt becomes
            // 13.5pt; it is rebuilt on every font change.
            TitleLabel.Font = new Font(Font.FontFamily, Font.Size * 1.5f, FontStyle.Bold, Font.Unit);
        }
    }

    /// <summary>
    /// A whole wizard page of text, with a link that goes on to the next step.
    /// </summary>
    public class XWizardTip : XWizardTitle
    {
        private readonly LinkLabel _operationTip = new LinkLabel { Dock = DockStyle.Bottom, Height = 30 };

        public XWizardTip()
        {
            Controls.Add(_operationTip);
            // ClickNext is raised with this control as sender and does nothing when no handler is
            // attached.
            _operationTip.LinkClicked += (s, e) => ClickNext?.Invoke(this, e);
        }

        public event EventHandler ClickNext;

        public string OperationTip
        {
            get { return _operationTip.Text; }
            set { _operationTip.Text = value; }
        }
    }
}
