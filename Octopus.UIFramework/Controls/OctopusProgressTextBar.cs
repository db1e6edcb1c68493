/*
 * Combines a progress bar and a right-docked caption label into one user control, passing
 * appearance and value properties through to the inner bar. The label's font and colour are
 * recomputed whenever the bar's font size, weight or colour style changes through this control.
 * The caption shows CustomText when it is set; otherwise it shows the bar's value as a percentage,
 * updated from the bar's ValueChanged event. InitializeComponent must run first in the
 * constructor, because it creates both child controls.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Octopus.UIFramework.Events;

namespace Octopus.UIFramework.Controls
{
    [ToolboxBitmap(typeof(ProgressBar))]
    public class OctopusProgressTextBar : UserControl
    {
        private string customText;
        private IContainer components;
        private Label label1;
        private OctopusProgressBar octopusProgressBar1;

        public OctopusProgressTextBar()
        {
            InitializeComponent();
            // The designer settings style the bar but not the label, so the label copies the bar's
            // current font and colour here.
            label1.Font = OctopusFonts.ProgressBar(octopusProgressBar1.FontSize, octopusProgressBar1.FontWeight);
            label1.ForeColor = Drawing.OctopusPaint.ForeColor.ProgressBar.Normal(octopusProgressBar1.ColorStyle);
            // Replaces the designer placeholder "label1" with, for example, "30%" from the
            // designer's initial Value of 30.
            RefreshText();
        }

        [Category("Octopus Appearance")]
        public OctopusProgressBarSize FontSize
        {
            get { return octopusProgressBar1.FontSize; }
            set
            {
                octopusProgressBar1.FontSize = value;
                label1.Font = OctopusFonts.ProgressBar(octopusProgressBar1.FontSize, octopusProgressBar1.FontWeight);
            }
        }

        [Category("Octopus Appearance")]
        public OctopusProgressBarWeight FontWeight
        {
            get { return octopusProgressBar1.FontWeight; }
            set
            {
                octopusProgressBar1.FontWeight = value;
                label1.Font = OctopusFonts.ProgressBar(octopusProgressBar1.FontSize, octopusProgressBar1.FontWeight);
            }
        }

        [Category("Octopus Appearance")]
        public int BorderRadius
        {
            get { return octopusProgressBar1.BorderRadius; }
            set { octopusProgressBar1.BorderRadius = value; }
        }

        [Category("Octopus Appearance")]
        public int Value
        {
            get { return octopusProgressBar1.Value; }
            // This setter does not touch the label; the caption changes only through the bar's
            // ValueChanged handler.
            set { octopusProgressBar1.Value = value; }
        }

        [Category("Octopus Appearance")]
        public string CustomText
        {
            get { return customText; }
            set
            {
                customText = value;
                RefreshText();
            }
        }

        [Category("Octopus Appearance")]
        public int TextWidth
        {
            get { return label1.Width; }
            set
            {
                label1.Width = value;
                // The bar takes the width the label leaves: with Width 327 and TextWidth 60, the
                // bar becomes 267 wide.
                octopusProgressBar1.Width = Width - label1.Width;
            }
        }
        
        [Category("Octopus Appearance")]
        public OctopusColorStyle ColorStyle
        {
            get { return octopusProgressBar1.ColorStyle; }
            set
            {
                octopusProgressBar1.ColorStyle = value;
                // The caption follows the bar's colour style.
                label1.ForeColor = Drawing.OctopusPaint.ForeColor.ProgressBar.Normal(value);
            }
        }

        private void octopusProgressBar1_ValueChanged(object sender, ValueChangedEventArgs eventArgs)
        {
            // When CustomText is set, value changes leave the caption unchanged.
            if (string.IsNullOrEmpty(customText))
            {
                label1.Text = string.Format("{0}%", eventArgs.NewValue);
            }
        }

        /// <summary>
        /// A null or empty CustomText falls back to the percentage, so clearing it restores text
        /// such as "45%".
        /// </summary>
        private void RefreshText()
        {
            if (!string.IsNullOrEmpty(customText))
            {
                label1.Text = customText;
                return;
            }
            label1.Text = string.Format("{0}%", octopusProgressBar1.Value);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ValueChanged handler is attached after Value = 30 is set, so that initial value
        /// reaches the label only through the constructor's RefreshText call.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            octopusProgressBar1 = new OctopusProgressBar();
            SuspendLayout();
            // 
            // label1
            // 
            label1.BackColor = Color.Transparent;
            label1.Dock = DockStyle.Right;
            label1.Location = new Point(277, 0);
            label1.Margin = new Padding(0);
            label1.Name = "label1";
            label1.Padding = new Padding(0, 0, 0, 2);
            label1.Size = new Size(50, 19);
            label1.TabIndex = 1;
            label1.Text = "label1";
            label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // octopusProgressBar1
            // 
            octopusProgressBar1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            octopusProgressBar1.BorderRadius = 0;
            octopusProgressBar1.ColorStyle = OctopusColorStyle.Blue;
            octopusProgressBar1.FontSize = OctopusProgressBarSize.Medium;
            octopusProgressBar1.FontWeight = OctopusProgressBarWeight.Bold;
            octopusProgressBar1.HideProgressText = true;
            octopusProgressBar1.Location = new Point(0, 5);
            octopusProgressBar1.Margin = new Padding(0);
            octopusProgressBar1.Name = "octopusProgressBar1";
            octopusProgressBar1.ProgressBarStyle = ProgressBarStyle.Continuous;
            octopusProgressBar1.ProgressSpace = 0;
            octopusProgressBar1.Size = new Size(277, 8);
            octopusProgressBar1.Style = ProgressBarStyle.Continuous;
            octopusProgressBar1.TabIndex = 3;
            octopusProgressBar1.TextAlign = ContentAlignment.MiddleRight;
            octopusProgressBar1.Value = 30;
            octopusProgressBar1.ValueChanged += octopusProgressBar1_ValueChanged;
            // 
            // OctopusProgressTextBar
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(octopusProgressBar1);
            Controls.Add(label1);
            Name = "OctopusProgressTextBar";
            Size = new Size(327, 19);
            ResumeLayout(false);
        }
    }
}
