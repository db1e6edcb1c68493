/*
 * Paints a combo box by hand. OnPaint draws the closed box, with its border, arrow and current
 * text, in colors chosen from the hover, press and enabled state. OnDrawItem paints each entry of
 * the open list in the same link font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Octopus.UIFramework.Drawing;

namespace Octopus.UIFramework.Controls
{
    public partial class OctopusDrowDownList : OctopusComboBox
    {
        public OctopusDrowDownList()
        {
            InitializeComponent();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            // Item height follows the control's preferred height and is reset on every paint.
            ItemHeight = GetPreferredSize(Size.Empty).Height;

            Color backColor = OctopusPaint.BackColor.OctopusDrowDownList.Normal();
            Color foreColor;
            Color borderColor;

            // Hovered and not pressed uses hover colors. Hovered and pressed uses press text and
            // border over the normal back. Disabled keeps the normal back. Pressed without hover
            // falls through to the normal colors.
            if (isHovered && !isPressed && Enabled)
            {
                foreColor = OctopusPaint.ForeColor.OctopusDrowDownList.Hover();
                borderColor = OctopusPaint.BorderColor.OctopusDrowDownList.Hover();
                backColor = OctopusPaint.BackColor.OctopusDrowDownList.Hover();
            }
            else if (isHovered && isPressed && Enabled)
            {
                foreColor = OctopusPaint.ForeColor.OctopusDrowDownList.Press();
                borderColor = OctopusPaint.BorderColor.OctopusDrowDownList.Press();
                backColor = OctopusPaint.BackColor.OctopusDrowDownList.Normal();
            }
            else if (!Enabled)
            {
                foreColor = OctopusPaint.ForeColor.OctopusDrowDownList.Disabled();
                borderColor = OctopusPaint.BorderColor.OctopusDrowDownList.Disabled();
            }
            else
            {
                foreColor = OctopusPaint.ForeColor.OctopusDrowDownList.Normal();
                borderColor = OctopusPaint.BorderColor.OctopusDrowDownList.Normal();
            }

            e.Graphics.Clear(backColor);
            
            using (var borderPen = new Pen(borderColor))
            {
                // One pixel comes off each size because DrawRectangle covers one pixel more than
                // the width and height, so the right and bottom edges stay inside the control.
                var borderRect = new Rectangle(0, 0, Width - 1, Height - 1);
                e.Graphics.DrawRectangle(borderPen, borderRect);
            }

            //draw arrow
            var arrowRec = new Rectangle(Width - 5 - ImageResources.cboArrow.Width - 1, (Height - ImageResources.cboArrow.Height) / 2 + 1, ImageResources.ecpArrowDown.Width, ImageResources.ecpArrowDown.Height);
            // With a width of 120 and a 9-pixel arrow, x is 120 - 5 - 9 - 1 = 105. The target size
            // comes from ecpArrowDown, so cboArrow is scaled to that size.
            e.Graphics.DrawImage(ImageResources.cboArrow, arrowRec, 0, 0, ImageResources.cboArrow.Width, ImageResources.cboArrow.Height, GraphicsUnit.Pixel);

            // The text area leaves 2 pixels at the left and top, and 20 at the right for the
            // arrow.
            var textRec = new Rectangle(2, 2, Width - 20, Height - 4);
            TextRenderer.DrawText(e.Graphics, Text, OctopusFonts.Link(octopusLinkSize, octopusLinkWeight), textRec, foreColor, backColor, TextFormatFlags.VerticalCenter);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // Index is negative when there is no entry to draw, and the base class handles that
            // case.
            if (e.Index >= 0)
            {
                Color backColor;
                Color foreColor;
                // Only these two exact state values count as an unhighlighted entry; any other
                // flag, such as Selected or Focus, gives the hover back color.
                if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect) || e.State == 0)
                {
                    backColor = OctopusPaint.BackColor.OctopusDrowDownList.Normal();
                    foreColor = OctopusPaint.ForeColor.OctopusDrowDownList.Hover();
                }
                else
                {
                    backColor = OctopusPaint.BackColor.OctopusDrowDownList.Hover();
                    foreColor = OctopusPaint.ForeColor.OctopusDrowDownList.Press();
                }

                using (var brush = new SolidBrush(backColor))
                {
                    e.Graphics.FillRectangle(brush, new Rectangle(e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height));
                }

                var text = GetItemText(Items[e.Index]);
                var textRectangle = new Rectangle(0, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, text, OctopusFonts.Link(octopusLinkSize, octopusLinkWeight), textRectangle, foreColor, backColor, TextFormatFlags.VerticalCenter);
            }
            else
            {
                base.OnDrawItem(e);
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
