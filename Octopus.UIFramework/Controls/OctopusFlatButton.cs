/*
 * A flat, clickable row built from a left panel (a thin color bar plus an icon picture box) and a
 * text label that fills the rest of the width. Every child forwards Click, MouseClick, MouseEnter
 * and MouseLeave to the same handlers, so the whole surface acts as one button. Hover swaps in the
 * hover colors, and leaving restores either the selected or the normal look depending on IsTab and
 * the selected state. A mouse click marks the button selected and clears sibling tab buttons
 * through processTabs. The icon's height follows IconZoom as a percentage of the control's height,
 * and the Resize handler keeps it square.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing.Design;

namespace Octopus.UIFramework.Controls
{
    /// <summary>
    /// 自定义控件 - 平面类型按钮
    /// </summary>
    [DefaultEvent("Click")]
    public partial class OctopusFlatButton : System.Windows.Forms.UserControl
    {
        private Color m_colorBarColor = Color.FromArgb(255, 32, 149, 242);  //左边颜色条的颜色
        private bool m_showColorBar = false;  //是否启用左边颜色条
        /// <summary>
        /// Selected state, written by the Selected setter, the mouse click handler and Reset.
        /// MouseLeave reads it to choose which background to restore.
        /// </summary>
        private bool m_selected = false;
        /// <summary>
        /// Percentage of the control's height given to the icon by Dozoom, e.g. 90 on a 44-pixel
        /// button gives a 40-pixel icon.
        /// </summary>
        private double m_iconZoom = 90;    //控制左边图片在按钮内占的最大比例
        /// <summary>
        /// These public color fields only take effect at the next hover, leave, click or selection
        /// change. Assigning one directly does not repaint the current background.
        /// </summary>
        public Color backColor = Color.FromArgb(243, 243, 245);   //按钮普通背景色
        public Color hoverColor = Color.FromArgb(217, 221, 224); //鼠标经过的颜色
        public Color selectedColor = Color.FromArgb(217, 221, 224);  //激活背景色
        private Color m_leftImageBackColor = Color.FromArgb(243, 243, 245);   //左边图片的背景色
        private Color m_textColor = Color.FromArgb(34, 34, 34);   //文本控件的颜色
        private Color m_hoverTextColor = Color.FromArgb(34, 34, 34);   //文本控件鼠标经过的颜色
        private int borderRadius = 0;//圆角参数
        /// <summary>
        /// Normal icon remembered from IconImage, because selecting the button overwrites
        /// leftImage.Image with the selected icon and deselecting must put this one back.
        /// </summary>
        private Image tmpLeftImage = null;
        /// <summary>
        /// Backs IsTab and defaults to true. When false, MouseLeave always restores the normal
        /// color, and processTabs leaves this button alone when a sibling is clicked.
        /// </summary>
        private bool toggle = true;

        public event EventHandler SelectedChanged;

        /// <summary>
        /// The color bar starts hidden and appears only on hover (with ShowColorBar) or selection.
        /// The icon also has a designer-wired MouseLeave, so leaving it runs both
        /// flatbutton_MouseLeave and LeftImage_MouseLeave.
        /// </summary>
        public OctopusFlatButton()
        {
            InitializeComponent();
            pnlColorBar.Visible = false;

            leftImage.MouseHover += new EventHandler(LeftImage_MouseHover);
            leftImage.MouseLeave += new EventHandler(LeftImage_MouseLeave);
        }
        /// <summary>
        /// 离开提示功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftImage_MouseLeave(object sender, EventArgs e)
        {
            toolTip1.Hide(leftImage);
        }
        /// <summary>
        /// 移入提示功能
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftImage_MouseHover(object sender, EventArgs e)
        {
            // The x offset is the icon's height, which the Resize handler also makes its width, so
            // the tip appears just past the icon's right edge.
            toolTip1.Show(ButtonText, leftImage, new Point(leftImage.Height, 0));
        }

        private void OctopusFlatButton_Resize(object sender, EventArgs e)
        {
            // With no image the icon collapses to zero width, and the label then starts one pixel
            // from the icon's left position.
            if (leftImage.Image == null)
            {
                leftImage.Width = 0;
            }
            else
            {
                leftImage.Width = leftImage.Height;
            }

            // Setting the left position equal to the top gives the icon the same margin on both
            // sides, e.g. top 2 gives left 2.
            leftImage.Left = leftImage.Top;
            lblText.Left = leftImage.Right + 1;
            // Centers the label vertically with integer division, e.g. Height 44 and label height
            // 30 give 22 - 15 = 7.
            lblText.Top = Height / 2 - lblText.Height / 2;
        }

        /// <summary>
        /// Icon height becomes round(m_iconZoom / 100 * Height). Math.Round rounds halves to even,
        /// so 50 on a 45-pixel button gives 22.5, then 22. OnResize then reruns the resize handler
        /// so the icon's width matches its new height.
        /// </summary>
        private void Dozoom()
        {
            double a = m_iconZoom;
            double b = this.Height;
            double c = Math.Round(a / 100 * b, 0);
            leftImage.Height = int.Parse(c.ToString());
            this.OnResize(new EventArgs());
        }

        /// <summary>
        /// 设置按钮激活颜色
        /// </summary>
        [Browsable(true)]
        [Category("Octopus Appearance")]
        [Description("设置按钮激活颜色")]
        public Color ActiveColor
        {
            set
            {
                // Stored only, so the new color shows at the next click, selection or mouse leave,
                // not immediately.
                this.selectedColor = value;
            }
            get
            {
                return this.selectedColor;
            }
        }

        /// <summary>
        /// 设置按钮圆角半径
        /// </summary>
        [Browsable(true)]
        [Category("Octopus Appearance")]
        [Description("设置按钮圆角半径")]
        public int BorderRadius
        {
            set
            {
                borderRadius = value;
            }
            get
            {
                return borderRadius;
            }
        }

        /// <summary>
        /// 设置按钮文本
        /// </summary>
        [Browsable(true)]
        [Category("Octopus Appearance")]
        [Description("设置按钮文本")]
        public string ButtonText
        {
            // The same text is shown as the icon's tooltip on hover.
            get
            {
                return lblText.Text;
            }
            set
            {
                lblText.Text = value;
            }
        }

        [Browsable(false)]
        public Color IconBackColor 
        {
            set 
            {
                // Kept in a field because MouseEnter sets the icon background to Transparent and
                // MouseLeave restores it from here.
                m_leftImageBackColor = value;
                leftImage.BackColor = value;
            }
            get
            {
                return leftImage.BackColor;
            }    
        }

        /// <summary>
        /// 设置图片显示模式
        /// </summary>
        [Browsable(true)]
        [Category("Octopus Appearance")]
        [Description("设置图片显示模式")]
        public PictureBoxSizeMode PictureSizeMode
        {
            set
            {
                leftImage.SizeMode = value;
            }
            get
            {
                return leftImage.SizeMode;
            }
        }

        /// <summary>
        /// 设置左边图片
        /// </summary>
        [Browsable(true)]
        [Category("Octopus Appearance")]
        [Description("设置左边图片")]
        public Image IconImage
        {
            set
            {
                // Also saved in tmpLeftImage as the icon restored on deselection. OnResize
                // reapplies the width rule, so a null image collapses the icon and a non-null one
                // makes it square.
                leftImage.Image = value;
                tmpLeftImage = value;

                this.OnResize(new EventArgs());
            }
            get
            {
                return leftImage.Image;
            }
        }

        public Image IconImageSelected
        {
            set
            {
                // Kept in the icon's Tag, so the getter's cast throws if anything other than an
                // Image or null is placed in that Tag.
                leftImage.Tag = value;
                this.OnResize(new EventArgs());
            }
            get
            {
                return (Image)leftImage.Tag;
            }
        }

        [Browsable(false)]
        public double IconZoom
        {
            set
            {
                // The zoom is applied once at the current height. Later size changes do not call
                // Dozoom again.
                m_iconZoom = value;
                Dozoom();
            }
            get
            {
                return m_iconZoom;
            }
        }

        [Browsable(false)]
        public bool IsTab
        {
            get
            {
                return toggle;
            }
            set
            {
                toggle = value;
            }
        }

        /// <summary>
        /// 设置按钮普通背景颜色
        /// </summary>
        [Browsable(true)]
        [Category("Octopus Appearance")]
        [Description("设置按钮普通背景颜色")]
        public Color NormalBackColor
        {
            set
            {
                // Applied at once and also stored as the color that MouseLeave, Reset and
                // deselection restore.
                this.BackColor = value;
                backColor = value;
            }
            get
            {
                return backColor;
            }
        }

        /// <summary>
        /// 设置按钮鼠标经过背景颜色
        /// </summary>
        [Browsable(true)]
        [Category("Octopus Appearance")]
        [Description("设置按钮鼠标经过背景颜色")]
        public Color HoverBackColor
        {
            set
            {
                hoverColor = value;
            }
            get
            {
                return hoverColor;
            }
        }

        /// <summary>
        /// 设置按钮鼠标经过文字颜色
        /// </summary>
        [Browsable(true)]
        [Category("Octopus Appearance")]
        [Description("设置按钮鼠标经过文字颜色")]
        public Color HoverTextColor
        {
            set
            {
                m_hoverTextColor = value;
            }
            get
            {
                return m_hoverTextColor;
            }
        }

        /// <summary>
        /// 设置按钮左边的颜色条的颜色
        /// </summary>
        [Browsable(true)]
        [Category("Octopus Appearance")]
        [Description("设置按钮左边的颜色条的颜色")]
        public Color ColorBarColor
        {
            set
            {
                m_colorBarColor = value;
                this.Refresh();
            }
            get
            {
                return m_colorBarColor;
            }
        }

        /// <summary>
        /// 设置按钮是否显示左边的颜色条
        /// </summary>
        [Browsable(true)]
        [Category("Octopus Appearance")]
        [Description("设置按钮是否显示左边的颜色条")]
        public bool ShowColorBar
        {
            set
            {
                // Only decides whether hover shows the bar. Selection shows and deselection hides
                // it regardless of this flag.
                m_showColorBar = value;
                this.Refresh();
            }
            get
            {
                return m_showColorBar;
            }
        }

        /// <summary>
        /// 设置按钮左边的图片大小
        /// </summary>
        [Browsable(true)]
        [Category("Octopus Appearance")]
        [Description("设置按钮左边的图片大小")]
        public int ImageWidth
        {
            set
            {
                // This is the width of the panel holding both the bar and the icon. The label,
                // docked to fill, takes whatever width remains.
                pnlLeftImage.Width = value;
                this.Refresh();
            }
            get
            {
                return pnlLeftImage.Width;
            }
        }

        [Browsable(false)]
        public bool Selected
        {
            // Setting this does not call processTabs, so selecting in code does not clear sibling
            // tabs. The icon is swapped only when a selected icon exists.
            set
            {
                m_selected = value;
                if (m_selected == true)
                {
                    this.BackColor = selectedColor;
                    if (IconImageSelected != null)
                    {
                        leftImage.Image = IconImageSelected;
                    }
                    pnlColorBar.Visible = true;
                }
                else
                {
                    this.BackColor = backColor;
                    if (IconImageSelected != null)
                    {
                        leftImage.Image = tmpLeftImage;
                    }
                    pnlColorBar.Visible = false;
                }
            }
            get
            {
                return m_selected;
            }
        }

        /// <summary>
        /// 设置按钮普通文字颜色
        /// </summary>
        [Browsable(true)]
        [Category("Octopus Appearance")]
        [Description("设置按钮普通文字颜色")]
        public Color TextColor
        {
            set
            {
                // The field is what MouseLeave restores. The getter reads the label, so during
                // hover it returns the hover text color.
                m_textColor = value;
                lblText.ForeColor = value;
            }
            get
            {
                return lblText.ForeColor;
            }
        }

        /// <summary>
        /// 设置按钮文字字体
        /// </summary>
        [Browsable(true)]
        [Category("Octopus Appearance")]
        [Description("设置按钮文字字体")]
        public Font TextFont
        {
            set
            {
                lblText.Font = value;
            }
            get
            {
                return lblText.Font;
            }
        }

        /// <summary>
        /// Sets the flag directly rather than through Selected, so the selected icon and color bar
        /// are not applied here. MouseLeave swaps in the selected icon afterwards.
        /// </summary>
        private void flatbutton_MouseClick(object sender, MouseEventArgs e)
        {
            m_selected = true;
            this.BackColor = selectedColor;
            this.processTabs();
        }

        private void flatbutton_MouseEnter(object sender, EventArgs e)
        {
            lblText.ForeColor = m_hoverTextColor;
            leftImage.BackColor = Color.Transparent;
            this.BackColor = hoverColor;
            if (m_showColorBar == true)
            {
                pnlColorBar.Visible = true;
            }
        }

        /// <summary>
        /// With IsTab off, a selected button still returns to the normal color and its icon is not
        /// swapped. When ShowColorBar is off, the bar's visibility is left as it is.
        /// </summary>
        private void flatbutton_MouseLeave(object sender, EventArgs e)
        {

            if (this.toggle)
            {
                if (m_selected == true)
                {
                    this.BackColor = selectedColor;
                    if (IconImageSelected != null)
                    {
                        leftImage.Image = IconImageSelected;
                    }
                }
                else
                {
                    this.BackColor = backColor;
                    if (IconImageSelected != null)
                    {
                        leftImage.Image = tmpLeftImage;
                    }
                }
            }
            else
            {
                this.BackColor = backColor;
            }

            lblText.ForeColor = m_textColor;
            leftImage.BackColor = m_leftImageBackColor;

            if (m_showColorBar == true && m_selected == false)
            {
                pnlColorBar.Visible = false;
            }
        }

        private void leftImage_Resize(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clears every other tab button that shares this parent, whatever this button's own IsTab
        /// is. Parent must be set or the loop throws. Siblings are told apart by reference, so
        /// buttons without a Name are cleared too. Only the exact OctopusFlatButton type is
        /// checked, so subclasses are skipped.
        /// </summary>
        private void processTabs()
        {
            foreach (Control c in this.Parent.Controls)
            {
                if (c.GetType() == typeof(OctopusFlatButton))
                {
                    // Going through Selected resets each cleared sibling's background and icon and
                    // hides its color bar.
                    if (((OctopusFlatButton)c).IsTab && c != this)
                        if (this.Parent == ((OctopusFlatButton)c).Parent)
                            ((OctopusFlatButton)c).Selected = false;
                }
            }

        }

        /// <summary>
        /// Only the flag and background are reset. The icon and color bar stay as they were, unlike
        /// with Selected = false.
        /// </summary>
        public void Reset()
        {
            m_selected = false;
            this.BackColor = backColor;
        }

        private void Button_Click(object sender, EventArgs e)
        {
            // Forwards a click on any child as this control's own Click, the class's default
            // event.
            this.OnClick(e);
        }

        private void lblText_Paint(object sender, PaintEventArgs e)
        {

        }
    }

    /// <summary>
    /// 自定义控件 - Label
    /// </summary>
    public class OctopusLabelBase : System.Windows.Forms.Label
    {
        /// <summary>
        /// UserPaint is turned on only here. The container constructor used by the button's
        /// designer code does not set it.
        /// </summary>
        public OctopusLabelBase()
        {
            InitializeComponent();

            SetStyle(ControlStyles.UserPaint, true);
        }

        public OctopusLabelBase(System.ComponentModel.IContainer container)
        {
            // Registering with the container means disposing the container disposes this label. A
            // null container throws here.
            container.Add(this);

            InitializeComponent();
        }

        /// <summary>
        /// When disabled, the text is drawn in ForeColor at the top-left corner instead of by the
        /// base Label, so TextAlign and AutoEllipsis do not apply to it.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (!Enabled)
            {
                using (SolidBrush brush = new SolidBrush(ForeColor))
                {
                    e.Graphics.DrawString(Text, Font, brush, 0, 0);
                }
            }
            else
            {
                base.OnPaint(e);
            }
        }
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Text = "OctopusLabel";
            this.ResumeLayout(false);

        }
    }
}
