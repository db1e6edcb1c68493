/*
 * Draws a flat, bordered button-style radio button that shows two text rows, Title and
 * Description, in place of Text. The constructor turns on user painting and sets the flat look. On
 * each paint, OnPaint marks the checked state with a corner image and a pressed border colour, or
 * a light grey border otherwise, then lays out the two rows.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using Octopus.UIFramework;
using Octopus.UIFramework.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Remoting.Messaging;

namespace Octopus.UIFramework.Controls
{
    public class OctopusMetroRadioButton : RadioButton
    {
        public OctopusMetroRadioButton()
        {
            InitializeComponent();
            // Turns on user painting, double buffering and redraw on resize, so OnPaint runs again
            // after each size change.
            SetOwnStyle();
            this.AutoSize = false;
            this.BackColor = OctopusColors.White;
            this.Appearance = Appearance.Button;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderColor = Color.LightGray;
            this.FlatAppearance.BorderSize = 1;
        }

        public string Title { get; set; }

        public string Description { get; set; }

        private void SetOwnStyle()
        {
            this.SetStyle(ControlStyles.UserPaint| ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Text is emptied on every paint, so any Text value set on the control is dropped and
            // only Title and Description remain as labels.
            this.Text = string.Empty;
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            ///是否绘制依赖于属性：Checked值
            if (Checked)
            {
                Bitmap btmRadioButtonChecked = Octopus.Resources.ImageResources.RadioButtonChecked;
                // The check image sits in the top-right corner: x is Width minus the image width,
                // and y is 0.
                e.Graphics.DrawImage(btmRadioButtonChecked, new Point(Width - btmRadioButtonChecked.Size.Width, 0));
                this.FlatAppearance.BorderColor= OctopusPaint.BorderColor.RadioButton.Press();
            }
            else
            {
                this.FlatAppearance.BorderColor = Color.LightGray;
            }
            e.Graphics.SmoothingMode = SmoothingMode.Default;

            // The title row is centred-ish but never above 16 px. For example, a height of 80
            // gives 40 - 48 = -8, so row is 16, while a height of 200 gives 52. The description
            // row is 24 px lower.
            int row = Math.Max(16, Height / 2 - 48);
            var titleRect = new Rectangle(16, row, Width-24, Height);
            var descRect = new Rectangle(16, row + 24, Width - 24, Height);
            if (!string.IsNullOrEmpty(Title))
                TextRenderer.DrawText(e.Graphics, Title, OctopusFonts.OctopusRadioButton(), titleRect, OctopusColors.Black, FlatAppearance.MouseOverBackColor, TextFormatFlags.EndEllipsis | TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak);
            if (!string.IsNullOrEmpty(Description))
                TextRenderer.DrawText(e.Graphics, Description, OctopusFonts.OctopusRadioButton(), descRect, OctopusColors.Silver, FlatAppearance.MouseOverBackColor, TextFormatFlags.EndEllipsis | TextFormatFlags.TextBoxControl | TextFormatFlags.WordBreak);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The container created here is the one Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        private IContainer components;
    }
}
