/*
 * Shows a list with a fixed owner-drawn look and a polled hover highlight. OnDrawItem paints each
 * item in normal colors or, for selected or focused states, in press colors. Mouse moves start a
 * short timer; each tick finds the item under the cursor, paints it in press colors straight onto
 * the control, repaints the item hovered before in normal colors, then restarts the timer so the
 * highlight follows the cursor. OnMouseLeave stops the timer and restores the last hovered item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Octopus.UIFramework.Drawing;
using Octopus.UIFramework.Drawing.Object;

namespace Octopus.UIFramework.Controls
{
    public class OctopusSelectorListBox : ListBox
    {
        private Timer _hoverTimer = new Timer();
        /// <summary>
        /// Built once in the constructor from the size and weight fields as they stand at that
        /// point; both drawing paths use it.
        /// </summary>
        private Font _textFont;
        private Color _normalForeColor;
        private Color _normalBackColor;
        private Color _pressForeColor;
        private Color _pressBackColor;
        /// <summary>
        /// Index last painted in hover colors, or -1 when there is none; it is checked against
        /// Items.Count before any repaint.
        /// </summary>
        private int _previousHoverIndex = -1;
        /// <summary>
        /// Where the cursor was when the timer was last started; moves of up to 4 pixels from it on
        /// both axes leave the timer running.
        /// </summary>
        private Point _hoverPoint;
        /// <summary>
        /// True from the start of a tick until it ends; it stays true when a tick finds no item
        /// under the cursor, which makes OnMouseMove ignore moves until OnMouseLeave clears it.
        /// </summary>
        private bool _hoverDone;
        private IContainer components;

        protected OctopusLinkSize _octopusLinkSize = OctopusLinkSize.Medium;
        protected OctopusLinkWeight _octopusLinkWeight = OctopusLinkWeight.Regular;

        [Category("Octopus Appearance")]
        public OctopusLinkSize FontSize
        {
            get { return _octopusLinkSize; }
            set
            {
                _octopusLinkSize = value;
            }
        }

        [Category("Octopus Appearance")]
        public OctopusLinkWeight FontWeight
        {
            get { return _octopusLinkWeight; }
            set
            {
                _octopusLinkWeight = value;
            }
        }

        [Browsable(false)]
        public new DrawMode DrawMode
        {
            get
            {
                return DrawMode.OwnerDrawVariable;
            }
            set
            {
                base.DrawMode = DrawMode.OwnerDrawVariable;
            }
        }

        public OctopusSelectorListBox()
        {
            InitializeComponent();
            // The base list box draws through OnDrawItem only in an owner-draw mode.
            base.DrawMode = DrawMode.OwnerDrawVariable;

            ItemHeight = 30;
            _textFont = OctopusFonts.Link(_octopusLinkSize, _octopusLinkWeight);
            _normalBackColor = OctopusPaint.BackColor.SelectorListBox.Normal();
            _normalForeColor = OctopusPaint.ForeColor.SelectorListBox.Normal();
            _pressBackColor = OctopusPaint.BackColor.SelectorListBox.Press();
            _pressForeColor = OctopusPaint.ForeColor.SelectorListBox.Press();
            _hoverTimer.Tick += new EventHandler(HoverTick);
            _hoverTimer.Interval = 5; // milliseconds
        }

        public OctopusSelectorListBox(IContainer container)
            : this()
        {
            // Adding the control to the container lets the container dispose it along with its
            // other components.
            container.Add(this);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index > Items.Count - 1)
            {
                base.OnDrawItem(e);
                return;
            }

            e.DrawBackground();

            Color backColor, foreColor;
            // Only these two exact states count as normal; any state carrying another flag, such
            // as Selected or Focus, takes the press colors.
            if (e.State == (DrawItemState.NoAccelerator | DrawItemState.NoFocusRect) || e.State == DrawItemState.None)
            {
                backColor = _normalBackColor;
                foreColor = _normalForeColor;
            }
            else
            {
                backColor = _pressBackColor;
                foreColor = _pressForeColor;
            }

            using (var backgroundBrush = new SolidBrush(backColor))
            {
                // Filling the whole bounds covers the default background drawn just above.
                e.Graphics.FillRectangle(backgroundBrush, new Rectangle(e.Bounds.Left, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height));
            }

            var text = GetItemText(Items[e.Index]);
            // The text rectangle starts at x = 0 rather than at e.Bounds.Left, and spans the
            // item's width.
            var textBounds = new Rectangle(0, e.Bounds.Top, e.Bounds.Width, e.Bounds.Height);
            TextRenderer.DrawText(e.Graphics, text, _textFont, textBounds, foreColor, backColor, TextFormatFlags.VerticalCenter);

            e.DrawFocusRectangle();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Subscribers to MouseMove are raised on every move.
            base.OnMouseMove(e);
            if (_hoverDone)
                return;

            if (_hoverTimer.Enabled)
            {
                // A move of 4 pixels or less on both axes keeps the timer counting; a bigger move,
                // such as 5 pixels right, stops it so the lines below restart it from the new
                // point.
                if (Math.Abs(e.X - _hoverPoint.X) <= 4 && Math.Abs(e.Y - _hoverPoint.Y) <= 4)
                    return;
                else
                    _hoverTimer.Enabled = false;
            }

            _hoverPoint = e.Location;
            _hoverTimer.Enabled = true;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            _hoverTimer.Enabled = false;
            _hoverDone = false;
            ResetPreviousHoverIndex();
        }

        private void DrawItemContent(Graphics g, Color foreColor, Color backColor, string text, Rectangle backRect, Rectangle textRect)
        {
            using (var backBrush = new SolidBrush(backColor))
            {
                g.FillRectangle(backBrush, backRect);
            }

            TextRenderer.DrawText(g, text, _textFont, textRect, foreColor, backColor, TextFormatFlags.VerticalCenter);
        }

        private void HoverTick(object sender, EventArgs e)
        {
            _hoverTimer.Enabled = false;
            _hoverDone = true;

            // Cursor.Position is in screen coordinates, so it is turned into client coordinates
            // before IndexFromPoint.
            var cursorClient = PointToClient(Cursor.Position);
            int indexUnderMouse = IndexFromPoint(cursorClient);
            // With no item under the cursor, this return leaves the timer stopped and _hoverDone
            // true, so hovering halts until the mouse leaves the control.
            if (indexUnderMouse < 0 || indexUnderMouse >= Items.Count)
                return;

            if (indexUnderMouse != _previousHoverIndex)
            {
                SuspendLayout();
                // Painting through CreateGraphics bypasses OnDrawItem, so the next normal repaint
                // of this item brings back its state-based colors.
                using (var g = CreateGraphics())
                {
                    var rect = GetItemRectangle(indexUnderMouse);
                    var text = GetItemText(Items[indexUnderMouse]);
                    DrawItemContent(g, _pressForeColor, _pressBackColor, text, rect, rect);
                }

                if (_previousHoverIndex >= 0 && _previousHoverIndex <= Items.Count - 1)
                {
                    using (var g = CreateGraphics())
                    {
                        var rect = GetItemRectangle(_previousHoverIndex);
                        var text = GetItemText(Items[_previousHoverIndex]);
                        DrawItemContent(g, _normalForeColor, _normalBackColor, text, rect, rect);
                    }
                }

                _previousHoverIndex = indexUnderMouse;
                ResumeLayout();
            }

            // Restarting the timer keeps polling while the cursor rests, so the highlight also
            // moves when items scroll under a still mouse.
            _hoverTimer.Enabled = true;
            _hoverDone = false;
        }

        /// <summary>
        /// Repaints the last hovered item in normal colors if its index is still in range, then
        /// clears the index to -1.
        /// </summary>
        private void ResetPreviousHoverIndex()
        {
            SuspendLayout();
            if (_previousHoverIndex >= 0 && _previousHoverIndex <= Items.Count - 1)
            {
                // reset previous index
                using (var g = CreateGraphics())
                {
                    var rect = GetItemRectangle(_previousHoverIndex);
                    var text = GetItemText(Items[_previousHoverIndex]);
                    DrawItemContent(g, _normalForeColor, _normalBackColor, text, rect, rect);
                }
            }
            _previousHoverIndex = -1;
            ResumeLayout();
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is released whether or not disposing is true, and the field is set to null
            // so a second call skips it.
            if (_hoverTimer != null)
            {
                _hoverTimer.Dispose();
                _hoverTimer = null;
            }

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Cursor = Cursors.Hand;
            ResumeLayout(false);
        }
    }
}
