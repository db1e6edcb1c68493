/*
 * Draws each row of a checked list box itself: a small rounded box at the row's left edge, a tick
 * when the item is checked, and the item's text 20 pixels to the right. OnDrawItem picks the text
 * color from Enabled, then calls DrawBox, then DrawCheckSymbol or ClearCheckSymbol, then draws the
 * text. Items must be KeyValuePair<string, string> values, and only their Key is shown.
 */
using Octopus.UIFramework.Drawing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace Octopus.UIFramework.Controls
{
    public class OctopusCheckBoxList : CheckedListBox
    {
        public int Radius = 2;
        private int? _itemIndex;
        private IContainer components;

        public OctopusCheckBoxList()
            : base()
        {
            InitializeComponent();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            _itemIndex = e.Index;
            // An empty list draws its focus with index -1, which has no item.
            if (e.Index < 0)
            {
                return;
            }

            // Each row is drawn in its own bounds, which follow the scrolling.
            if (this.Enabled == false)
            {
                // The color is set on the control itself, and the text call at the end reads
                // ForeColor, so the text color follows Enabled.
                this.ForeColor = OctopusPaint.ForeColor.CheckBox.DisabledTextColor();
            }
            else
            {
                this.ForeColor = OctopusPaint.ForeColor.CheckBox.TextColor();
            }

            // base.OnDrawItem is never called, so no background is filled here; the box, the tick
            // and the text below are all this row receives.
            DrawBox(e.Graphics, e.Bounds.X, e.Bounds.Y);

            if (GetItemChecked(e.Index))
            {
                DrawCheckSymbol(e.Graphics, e.Bounds.X, e.Bounds.Y);
            }
            else
            {
                ClearCheckSymbol(e.Graphics, e.Bounds.X, e.Bounds.Y);
            }

            // The explicit cast throws InvalidCastException for any item that is not a
            // KeyValuePair<string, string>; the text starts 20 pixels right of the row, past the
            // 14-pixel box.
            TextRenderer.DrawText(e.Graphics,((KeyValuePair<string, string>)(Items[e.Index])).Key,Font,new Point(e.Bounds.X + 20, e.Bounds.Y),ForeColor);
        }

        private void DrawCheckSymbol(Graphics g, int middleXOffset, int middleYOffset)
        {
            using (var symbolPen = new Pen(OctopusPaint.ForeColor.CheckBox.CheckNormal(), 2))
            {
                // V
                var yOffset = middleYOffset;
                // With a row at (0, 30) the tick runs through (2, 38), (6, 42) and (14, 34):
                // down-right to the bottom of the V, then up to the box's right edge at X + 14.
                var xOffset = 1 + middleXOffset;
                Point[] points =
                {
                    new Point(1 +xOffset,8+yOffset),
                    new Point(5 + xOffset, 12 + yOffset),
                    new Point(13 + xOffset, 4 + yOffset)
                };

                g.DrawLines(symbolPen, points);
            }
        }

        /// <summary>
        /// Erases a tick by painting the same V in BackColor with the same 2-pixel width; since
        /// OnDrawItem fills no background, an item unchecked after being checked would otherwise
        /// keep its old tick.
        /// </summary>
        private void ClearCheckSymbol(Graphics g, int middleXOffset, int middleYOffset)
        {
            using (var symbolPen = new Pen(BackColor, 2))
            {
                // V
                var yOffset = middleYOffset;
                var xOffset = 1 + middleXOffset;
                // The same points as the tick, so no tick pixel is left.
                Point[] points =
                {
                    new Point(1 +xOffset,8+yOffset),
                    new Point(5 + xOffset, 12 + yOffset),
                    new Point(13 + xOffset, 4 + yOffset)
                };

                g.DrawLines(symbolPen, points);
            }
        }

        private void DrawBox(Graphics g, int middleXOffset, int middleYOffset)
        {
            using (var boxPen = new Pen(OctopusPaint.BorderColor.CheckBox.Normal(), 1))
            {
                var rect = new Rectangle(middleXOffset, middleYOffset, 14, 14);
                GraphicsPath path = new GraphicsPath();
                // Radius is passed as the arc's width and height, so it is a diameter: the default
                // 2 gives 1-pixel corners. The arcs go clockwise from the top-left (180, 270, 0,
                // 90 degrees), each AddArc joins the previous arc with a straight edge, and
                // CloseFigure adds the left edge.
                path.AddArc(rect.X, rect.Y, Radius, Radius, 180, 90);
                path.AddArc(rect.Right - Radius, rect.Y, Radius, Radius, 270, 90);
                path.AddArc(rect.Right - Radius, rect.Bottom - Radius, Radius, Radius, 0, 90);
                path.AddArc(rect.X, rect.Bottom - Radius, Radius, Radius, 90, 90);
                path.CloseFigure();

                g.DrawPath(boxPen, path);
                path.Dispose();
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

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
