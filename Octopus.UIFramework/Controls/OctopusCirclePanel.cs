/*
 * Paints a panel as a flat fill plus a rounded border, in two passes. OnPaint fills the whole
 * client area with BackColor through an off-screen bitmap, or with the shared disabled text-box
 * color when the panel is disabled, and OnPaintBackground is left empty so that fill is the only
 * background. After the base window procedure has handled a WM_PAINT, WndProc opens a Graphics on
 * the window handle and strokes the path from CreatePath on top of it. Radius, BorderWidth and
 * BorderColor each invalidate on change, which runs both passes again.
 */
using Octopus.UIFramework.Design;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Octopus.UIFramework.Controls
{
    /// <summary>
    /// 八达通圆角面板。
    /// </summary>
    [Designer(typeof(OctopusCirclePanelDesigner))]
    [ToolboxItem(true)]
    public class OctopusCirclePanel : System.Windows.Forms.Panel
    {
        /// <summary>
        /// 消息。
        /// </summary>
        private const Int32 WM_PAINT = 0x000F;

        /// <summary>
        /// 边框宽度
        /// </summary>
        private Int32 _borderWidth = 1;

        /// <summary>
        /// 圆角弧度大小
        /// </summary>
        private Int32 _radius = 2;

        /// <summary>
        /// 边框颜色。
        /// </summary>
        private Color _borderColor;

        /// <summary>
        /// 面板构造函数
        /// </summary>
        public OctopusCirclePanel()
        {
            InitializeComponent();

            // The color is set through the property, so it also requests a repaint; the style
            // flags below make the panel draw itself, redraw on resize and use double buffering.
            this.BorderColor = Drawing.OctopusPaint.BorderColor.TextBox.Normal();
            //设置双缓冲，为了解决面板闪烁等问题
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            //使用上面制定的样式
            this.UpdateStyles();
        }

        #region 函数 - protected override void OnPaint(PaintEventArgs e) 重载绘制事件
        /// <summary>
        /// 重载绘制事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // 重写paint会导致英文输入法下无边框，因此需要设置为None来规避
            this.BorderStyle = BorderStyle.None;

            // The fill is drawn into a bitmap the size of the control and then copied in one
            // DrawImage call; the bitmap and its Graphics are both disposed when their blocks end.
            using (Bitmap bitmap = new Bitmap(Width, Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Color color = BackColor;
                    
                    // A disabled panel ignores BackColor, so it looks like a disabled text box.
                    if (!this.Enabled)
                        color = Drawing.OctopusPaint.BackColor.TextBox.Disabled();

                    Rectangle rect = new Rectangle(0, 0, Width, Height);
                    Brush brush = new SolidBrush(color);
                    g.FillRectangle(brush, rect);
                    brush.Dispose();
                }

                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                // The source and destination rectangles are the same size, so the bitmap is copied
                // pixel for pixel without scaling; the border is drawn in WndProc, not here.
                e.Graphics.DrawImage(bitmap, new Rectangle(0, 0, Width, Height), 0, 0, Width, Height, GraphicsUnit.Pixel);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // 不通过重写Background，达到设置去除背景色的效果
        }
        #endregion

        #region 函数 - private GraphicsPath CreatePath(Rectangle rect, Int32 radius) 创建路径
        /// <summary>
        /// 创建路径
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        /// <returns></returns>
        private GraphicsPath CreatePath(Rectangle rect, Int32 radius)
        {
            // Each arc's bounding square is radius pixels wide, so each curve spans radius/2 from
            // the edges. For a 99 by 49 rectangle and radius 10, the top-right arc sits in the
            // square at (89, 0). The arcs run clockwise and are joined by straight edges.
            GraphicsPath path = new GraphicsPath();
            // 左上角
            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
            // 右上角
            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
            // 右下角
            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
            // 左下角
            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
            // Ends the current figure.
            path.CloseFigure();
            // The caller owns the path and must dispose it, as DrawBorder does with using.
            return path;
        }
        #endregion

        #region 属性 - Int32 Radius 圆角半径
        /// <summary>
        /// 圆角半径
        /// </summary>
        [Category("Octopus Appearance")]
        [DefaultValue(typeof(Int32), "2")]
        [Description("圆角弧度大小")]
        public Int32 Radius
        {
            get
            {
                return _radius;
            }
            set
            {
                // Any value is stored. Zero or a negative value turns the border off, because
                // WndProc draws only when Radius is above zero.
                this._radius = value;
                this.Invalidate();
            }
        }
        #endregion

        #region 属性 - Int32 BorderWidth 边框宽度
        /// <summary>
        /// 边框宽度
        /// </summary>
        [Category("Octopus Appearance")]
        public Int32 BorderWidth
        {
            get
            {
                return _borderWidth;
            }
            set
            {
                // Used unchecked as the pen width in DrawBorder.
                this._borderWidth = value;
                this.Invalidate();
            }
        }
        #endregion

        #region 属性 - BorderColor 边框颜色
        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                this._borderColor = value;
                this.Invalidate();
            }
        }
        #endregion

        #region 函数 - WndProc(ref Message m) 重绘边框
        /// <summary>
        /// 重绘边框。
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            try
            {
                base.WndProc(ref m);
                // This runs after base.WndProc, so the border is stroked once the normal paint,
                // including OnPaint's fill, has finished.
                if (m.Msg == WM_PAINT && Radius > 0)
                {
                    // This Graphics comes from the window handle rather than a paint event, so it
                    // is created and disposed for each WM_PAINT. The rectangle starts at (0, 0)
                    // and covers the whole control.
                    using (Graphics g = Graphics.FromHwnd(this.Handle))
                    {
                        Rectangle rect = new Rectangle();
                        rect.Width = Width;
                        rect.Height = Height;
                        DrawBorder(g, rect, Radius);
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from the base window procedure or from drawing is shown in a
                // message box and does not propagate.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion

        #region 函数 - DrawBorder(Graphics g, Rectangle rect, Int32 radius) 绘制边框
        /// <summary>
        /// 绘制边框。
        /// </summary>
        /// <param name="g"></param>
        /// <param name="rect"></param>
        /// <param name="radius"></param>
        private void DrawBorder(Graphics g, Rectangle rect, Int32 radius)
        {
            // 边框宽度为1
            rect.Width -= 1;
            // Shrinking by one pixel puts the right and bottom lines at Width-1 and Height-1, the
            // last visible pixels.
            rect.Height -= 1;
            using (GraphicsPath path = CreatePath(rect, radius))
            {
                using (Pen pen = new Pen(BorderColor, BorderWidth))
                {
                    g.DrawPath(pen, path);
                }
            }
        }
        #endregion

        #region 函数 - Dispose(bool disposing) 释放
        /// <summary>
        /// 释放。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region 组件设计器产生的代码
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
