using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace Octopus.UIFramework.Controls
{
    /// <summary>
    /// Draws currentPicture, set through Picture, with rounded corners and a border. The Image property is
    /// shadowed and not used for drawing.
    /// </summary>
    public class CirclePictureBox : System.Windows.Forms.PictureBox
    {
        /// <summary>
        /// 当前显示的图片信息
        /// </summary>
        Image currentPicture;
        /// <summary>
        /// 圆角半径,为 0 表示普通的 PictureBox
        /// </summary>
        int cornerRadius;
        /// <summary>
        /// 圆角边框大小,允许为 0,即不显示
        /// </summary>
        int borderSize = 1;
        /// <summary>
        /// 圆角边框颜色
        /// </summary>
        Color borderColor;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 插入图片：插入后的图片与 PictureBox 等大。
        /// 当 this.Radius&gt;0 时 Image 属性不会起作用
        /// 只有当 this.Radius==0 时 Image 属性才会起作用
        /// </summary>
        [Browsable(false)]
        public new Image Image
        {
            // Hidden from the designer, and handed on to the base PictureBox.
            get { return base.Image; }
            set { base.Image = value; }
        }

        /// <summary>
        /// 使用这个属性替换 .NET 中的 Image,图片大小不会略缩
        /// </summary>
        [Browsable(true)]
        public Image Picture
        {
            get
            {
                return currentPicture;
            }
            set
            {
                // A repaint is requested, so the new picture shows at once.
                currentPicture = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 圆角半径(为0时表示普通的PictureBox)
        /// </summary>
        [Browsable(true)]
        [Description("圆角半径( 0 表示普通的PictureBox)")]
        public int Radius
        {
            get
            {
                return cornerRadius;
            }
            set
            {
                // The largest radius is the width minus both borders. For width 50 and borderSize
                // 1 it is 48.
                int v = this.Width - borderSize * 2;
                // Values of 1 or below become 1, so the radius can never reach 0 through this
                // setter.
                if (value <= 1)                 // 小于等于 1
                {
                    cornerRadius = 1;
                }
                else if (value > v)             // 大于最大半径
                {
                    cornerRadius = v;
                }
                else
                {
                    cornerRadius = value;
                }
                this.Refresh();// 重画
            }
        }

        /// <summary>
        /// 获取或设置圆角边框颜色
        /// </summary>
        [Browsable(true)]
        [Description("圆角边框的颜色")]
        public Color BorderColor
        {
            get { return borderColor; }
            set
            {
                borderColor = value;
                this.Refresh();
            }
        }

        /// <summary>
        /// 获取或设置圆角边框大小
        /// </summary>
        [Browsable(true)]
        [Description("圆角边框的大小")]
        public int BorderSize
        {
            get { return borderSize; }
            set
            {
                // Reducing the radius when the border grows keeps it within the width left inside
                // the borders. For width 40 and size 5 the radius is capped at 30.
                int widthInsideBorders = this.Width - value * 2;
                if (value <= 0)
                {
                    // A zero or negative size disables the border without adjusting the radius.
                    borderSize = 0;
                }
                else
                {
                    if (cornerRadius > widthInsideBorders)
                    {
                        cornerRadius = widthInsideBorders;
                    }
                    borderSize = value;
                }
                this.Refresh();
            }
        }

        public CirclePictureBox()
        {
            InitializeComponent();
            // Styles and the starting radius are set only in this constructor.
            InitProperties();
        }
        public CirclePictureBox(System.ComponentModel.IContainer container)
        {

            // This constructor skips InitProperties, so styles, stretch mode and the radius of 1
            // are not applied.
            container.Add(this);
            InitializeComponent();
        }



        /// <summary>
        /// 初始化属性
        /// </summary>
        private void InitProperties()
        {
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            // StretchImage applies only to base painting, which is used when currentPicture is null.
            SizeMode = PictureBoxSizeMode.StretchImage;
            cornerRadius = 1;

            this.Invalidate();
        }

        /// <summary>
        /// 大小改变时重绘
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Refresh repaints at once instead of waiting, so the corners follow the new size
            // during a drag.
            this.Refresh();
        }

        /// <summary>
        /// 重画
        /// </summary>
        /// <param name="pe"></param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            if (cornerRadius > 0 && currentPicture != null)//判断有效性(是否可以使用怎样的方式重绘)
            {
                // The border thickness passed is borderSize + 1, so a BorderSize of 0 still draws
                // a 1-pixel edge.
                Elipse.Apply(pe.Graphics, this.ClientRectangle, cornerRadius, borderColor, borderSize + 1, currentPicture);
            }
            else
            {
                base.OnPaint(pe);
            }
        }


        #region 组件设计器生成的代码
        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion

    }
}
