/*
 * Combines a LinkLabel for the text and a PictureBox for an optional icon into one link control.
 * Most appearance properties forward straight to the inner LinkLabel, but alignment, hover colour,
 * hover image and font size are only stored, and they take effect when painting, visibility
 * changes or mouse events read them back. Each OnPaint sizes the control to fit the text and icon,
 * reapplies the font built from FontSize, then calls Relocate to place both children by their
 * alignments. The control and both children share one pair of mouse enter and leave handlers that
 * swap in the hover colour and image, and the LinkClicked handler also runs when the icon is
 * clicked.
 */
using Octopus.UIFramework.Controls;
using Octopus.UIFramework.Locations;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Octopus.UIFramework.Controls
{
    /// <summary>
    /// 链接标签
    /// </summary>
    [DefaultEvent("LinkClicked")]
    public class OctopusLinkLabel : UserControl
    {
        private IContainer components = null;
        private LinkLabel lnkText;
        private PictureBox picbImage;

        /// <summary>
        /// The setter only stores the value; Relocate reads it on the next paint or visibility
        /// change. The default MiddleRight puts the icon at the right edge, centred vertically.
        /// </summary>
        private ContentAlignment _imageAlign = ContentAlignment.MiddleRight;
        /// <summary>
        /// 链接图标的对齐方式。
        /// </summary>
        [Category("Octopus Appearance"), Description("链接图标的对齐方式。")]
        public ContentAlignment ImageAlign
        {
            get { return _imageAlign; }
            set { _imageAlign = value; }
        }

        /// <summary>
        /// This positions the whole inner LinkLabel inside the control and leaves lnkText.TextAlign
        /// untouched; like ImageAlign it is applied only by Relocate.
        /// </summary>
        private ContentAlignment _textAlign = ContentAlignment.MiddleLeft;
        /// <summary>
        /// 链接文字的位置。
        /// </summary>
        [Category("Octopus Appearance"), Description("链接文字的位置。")]
        public ContentAlignment TextAlign
        {
            get { return _textAlign; }
            set { _textAlign = value; }
        }

        private Image _linkImage = null;
        /// <summary>
        /// 链接图标。
        /// </summary>
        [Category("Octopus Appearance"), Description("链接图标。")]
        public Image LinkImage
        {
            get { return _linkImage; }
            // The image reaches the picture box at once, but the box is sized to it and shown only
            // when Relocate next runs with a non-null image.
            set
            {
                _linkImage = value;
                picbImage.Image = value;
            }
        }

        /// <summary>
        /// 链接文本。
        /// </summary>
        [Category("Octopus Appearance"), Description("链接文本。")]
        public string LinkText
        {
            get { return lnkText.Text; }
            set { lnkText.Text = value; }
        }

        /// <summary>
        /// 获取或设置用来显示活动链接的颜色。
        /// </summary>
        [Category("Octopus Appearance"), Description("获取或设置用来显示活动链接的颜色。")]
        public Color ActiveLinkColor
        {
            get { return lnkText.ActiveLinkColor; }
            set { lnkText.ActiveLinkColor = value; }
        }

        /// <summary>
        /// This field holds the resting colour that MouseLeave restores, so it must stay in step
        /// with lnkText.LinkColor; the constructor and this setter keep them in step.
        /// </summary>
        private Color _linkColor = ColorTranslator.FromHtml("#555555");
        /// <summary>
        /// 获取或设置显示普通链接时使用的颜色。
        /// </summary>
        [Category("Octopus Appearance"), Description("获取或设置显示普通链接时使用的颜色。")]
        public Color LinkColor
        {
            get { return _linkColor; }
            set
            {
                _linkColor = value;
                lnkText.LinkColor = value;
            }
        }

        /// <summary>
        /// 获取或设置当显示以前访问过的链接时所使用的颜色。
        /// </summary>
        [Category("Octopus Appearance"), Description("获取或设置当显示以前访问过的链接时所使用的颜色。")]
        public Color VisitedLinkColor
        {
            get { return lnkText.VisitedLinkColor; }
            set { lnkText.VisitedLinkColor = value; }
        }

        /// <summary>
        /// This colour is applied only by the MouseEnter handler, so setting it does not change a
        /// link that is not hovered.
        /// </summary>
        private Color _hoverLinkColor = ColorTranslator.FromHtml("#2095F2");
        /// <summary>
        /// 获取或设置鼠标移上链接时的颜色。
        /// </summary>
        [Category("Octopus Appearance"), Description("获取或设置鼠标移上链接时的颜色。")]
        public Color HoverLinkColor
        {
            get { return _hoverLinkColor; }
            set { _hoverLinkColor = value; }
        }

        /// <summary>
        /// The hover image is used only while LinkImage is also set; with no LinkImage the icon is
        /// hidden and never swapped.
        /// </summary>
        private Image _hoverImage = null;
        /// <summary>
        /// 获取或设置鼠标移上链接时的图片。
        /// </summary>
        [Category("Octopus Appearance"), Description("获取或设置鼠标移上链接时的图片。")]
        public Image HoverImage
        {
            get { return _hoverImage; }
            set { _hoverImage = value; }
        }
        /// <summary>
        /// 获取或设置显示禁用链接时所用的颜色。
        /// </summary>
        [Category("Octopus Appearance"), Description("获取或设置显示禁用链接时所用的颜色。")]
        public Color DisabledLinkColor
        {
            get { return lnkText.DisabledLinkColor; }
            set { lnkText.DisabledLinkColor = value; }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示链接是否应显示为如同被访问过的链接。
        /// </summary>
        [Category("Octopus Appearance"), Description("获取或设置一个值，该值指示链接是否应显示为如同被访问过的链接。")]
        public bool LinkVisited
        {
            get { return lnkText.LinkVisited; }
            set { lnkText.LinkVisited = value; }
        }

        /// <summary>
        /// 获取或设置一个表示链接的行为的值。
        /// </summary>
        [Category("Octopus Appearance"), Description("获取或设置一个表示链接的行为的值。")]
        public LinkBehavior LinkBehavior
        {
            get { return lnkText.LinkBehavior; }
            set { lnkText.LinkBehavior = value; }
        }

        /// <summary>
        /// 获取或设置当鼠标指针位于控件上时显示的光标。
        /// </summary>
        [Category("Octopus Appearance"), Description("获取或设置当鼠标指针位于控件上时显示的光标。")]
        public Cursor LinkCursor
        {
            get { return lnkText.Cursor; }
            set { lnkText.Cursor = value; }
        }

        /// <summary>
        /// This field holds at most one handler, which the icon click path invokes directly.
        /// </summary>
        private event LinkLabelLinkClickedEventHandler _linkClicked;
        /// <summary>
        /// 当单击控件内的链接时发生。
        /// </summary>
        [Category("Octopus Appearance"), Description("当单击控件内的链接时发生。")]
        public event LinkLabelLinkClickedEventHandler LinkClicked
        {
            // Each add detaches the previously stored handler from lnkText first, so only the most
            // recently added handler receives clicks from either the text or the icon.
            add
            {
                if (_linkClicked != null)
                {
                    lnkText.LinkClicked -= _linkClicked;
                }
                lnkText.LinkClicked += value;
                _linkClicked = value;
            }
            // Removing any handler clears the stored field, so icon clicks stop calling anything
            // even if the removed handler was not the stored one.
            remove
            {
                lnkText.LinkClicked -= value;
                _linkClicked = null;
            }
        }

        /// <summary>
        /// FontSize is turned into a font in the constructor and again on every paint; the setter
        /// only stores it, so a new size appears at the next repaint.
        /// </summary>
        private OctopusLabelSize _fontSize = OctopusLabelSize.Medium;

        /// <summary>
        /// 链接字体大小。
        /// </summary>
        [Category("Octopus Appearance"), Description("链接字体大小。")]
        public OctopusLabelSize FontSize
        {
            get { return _fontSize; }
            set { _fontSize = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public OctopusLinkLabel()
        {
            // InitializeComponent must run first because the following lines use the lnkText and
            // picbImage instances it creates.
            InitializeComponent();
            lnkText.LinkColor = _linkColor;
            picbImage.Image = _linkImage;
            lnkText.Font = OctopusFonts.OctopusLabel(FontSize);
            // Routing the picture box click here makes the icon act as part of the link.
            picbImage.Click += new EventHandler(PicbImage_Click);
            picbImage.Cursor = Cursors.Hand;
        }

        private void PicbImage_Click(object sender, EventArgs e)
        {
            if (_linkClicked != null)
            {
                // Handlers reached through the icon get lnkText as sender and null event args,
                // whereas clicks on the text pass the LinkLabel's own args.
                _linkClicked(lnkText, null);
            }
        }

        /// <summary>
        /// Layout is done during painting: with text 65 wide and an icon box 34 wide the control
        /// becomes 99 wide. picbImage.Width here is the size left by the previous Relocate,
        /// starting at 34 from InitializeComponent, because Relocate resizes the box only after
        /// this point.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (LinkImage != null)
            {
                this.Width = lnkText.Width + picbImage.Width;
            }
            else
            {
                this.Width = lnkText.Width;
            }
            // With exactly Top and Bottom anchoring the parent controls the height; otherwise the
            // height fits the taller child, e.g. text 12 high and icon 16 high gives 16.
            if (this.Anchor != ((AnchorStyles.Top | AnchorStyles.Bottom)))
            {
                this.Height = Math.Max(lnkText.Height, LinkImage == null ? 0 : LinkImage.Height);
            }
            // The font is reapplied on every paint so FontSize changes show, and Relocate below
            // then uses the inner label's current size.
            lnkText.Font = OctopusFonts.OctopusLabel(FontSize);
            Relocate();

            base.OnPaint(e);
        }

        /// <summary>
        /// 确定位置
        /// </summary>
        private void Relocate()
        {
            // With no image this block is skipped, so the picture box keeps whatever size and
            // visibility it already had.
            if (LinkImage != null)
            {
                picbImage.Size = new Size(LinkImage.Width, LinkImage.Height);
                picbImage.Visible = true;
                switch (ImageAlign)
                {
                    case ContentAlignment.TopLeft:
                        picbImage.Location = new Point(0, 0);
                        break;
                    case ContentAlignment.MiddleLeft:
                        // Centring uses integer division: control height 23 and icon height 16
                        // give y = 11 - 8 = 3.
                        picbImage.Location = new Point(0, this.Height / 2 - picbImage.Height / 2);
                        break;
                    case ContentAlignment.BottomLeft:
                        picbImage.Location = new Point(0, this.Height - picbImage.Height);
                        break;
                    case ContentAlignment.TopCenter:
                        picbImage.Location = new Point(this.Width / 2 - picbImage.Width / 2, 0);
                        break;
                    case ContentAlignment.MiddleCenter:
                        picbImage.Location = new Point(this.Width / 2 - picbImage.Width / 2, this.Height / 2 - picbImage.Height / 2);
                        break;
                    case ContentAlignment.BottomCenter:
                        picbImage.Location = new Point(this.Width / 2 - picbImage.Width / 2, this.Height - picbImage.Height);
                        break;
                    case ContentAlignment.TopRight:
                        picbImage.Location = new Point(this.Width - picbImage.Width, 0);
                        break;
                    case ContentAlignment.MiddleRight:
                        picbImage.Location = new Point(this.Width - picbImage.Width, this.Height / 2 - picbImage.Height / 2);
                        break;
                    case ContentAlignment.BottomRight:
                        picbImage.Location = new Point(this.Width - picbImage.Width, this.Height - picbImage.Height);
                        break;
                    // Only values outside the nine named alignments reach this branch, which
                    // places the icon as for MiddleRight.
                    default:
                        picbImage.Location = new Point(this.Width - picbImage.Width, this.Height / 2 - picbImage.Height / 2);
                        break;
                }
            }

            // The text is placed without regard to the icon, so both can overlap when they share a
            // side; with TextAlign MiddleLeft and ImageAlign MiddleRight in a 99-wide control, the
            // text sits at x 0 and the icon at x 65.
            switch (TextAlign)
            {
                case ContentAlignment.TopLeft:
                    lnkText.Location = new Point(0, 0);
                    break;
                case ContentAlignment.MiddleLeft:
                    lnkText.Location = new Point(0, this.Height / 2 - lnkText.Height / 2);
                    break;
                case ContentAlignment.BottomLeft:
                    lnkText.Location = new Point(0, this.Height - lnkText.Height);
                    break;
                case ContentAlignment.TopCenter:
                    lnkText.Location = new Point(this.Width / 2 - lnkText.Width / 2, 0);
                    break;
                case ContentAlignment.MiddleCenter:
                    lnkText.Location = new Point(this.Width / 2 - lnkText.Width / 2, this.Height / 2 - lnkText.Height / 2);
                    break;
                case ContentAlignment.BottomCenter:
                    lnkText.Location = new Point(this.Width / 2 - lnkText.Width / 2, this.Height - lnkText.Height);
                    break;
                case ContentAlignment.TopRight:
                    lnkText.Location = new Point(this.Width - lnkText.Width, 0);
                    break;
                case ContentAlignment.MiddleRight:
                    lnkText.Location = new Point(this.Width - lnkText.Width, this.Height / 2 - lnkText.Height / 2);
                    break;
                case ContentAlignment.BottomRight:
                    lnkText.Location = new Point(this.Width - lnkText.Width, this.Height - lnkText.Height);
                    break;
                // Unnamed alignment values place the text as for MiddleRight.
                default:
                    lnkText.Location = new Point(this.Width - lnkText.Width, this.Height / 2 - lnkText.Height / 2);
                    break;
            }
        }

        /// <summary>
        /// The control, the text and the icon all raise this handler; the screen-bounds test
        /// applies the hover state only while the cursor is really inside the control.
        /// </summary>
        private void OctopusLinkLabel_MouseEnter(object sender, EventArgs e)
        {
            if (this.RectangleToScreen(this.ClientRectangle).Contains(Control.MousePosition))
            {
                if (lnkText.LinkColor != HoverLinkColor)
                {
                    lnkText.LinkColor = HoverLinkColor;
                }
                // The image is swapped only when both images exist and the hover image is not
                // already shown, which avoids needless reassignment.
                if (_hoverImage != null && _linkImage != null && picbImage.Image != HoverImage)
                {
                    picbImage.Image = HoverImage;
                }
            }
        }

        private void OctopusLinkLabel_MouseLeave(object sender, EventArgs e)
        {
            // Moving from the text to the icon raises Leave on the text while the cursor is still
            // inside the control; this test skips that case so the hover state stays on until the
            // cursor leaves the whole control.
            if (!this.RectangleToScreen(this.ClientRectangle).Contains(Control.MousePosition))
            {
                if (lnkText.LinkColor != LinkColor)
                {
                    lnkText.LinkColor = LinkColor;
                }
                if (_hoverImage != null && _linkImage != null && picbImage.Image != LinkImage)
                {
                    picbImage.Image = LinkImage;
                }
            }
        }

        /// <summary>
        /// Relocate runs inside a layout suspension so both child moves are applied together when
        /// layout resumes.
        /// </summary>
        private void OctopusLinkLabel_VisibleChanged(object sender, EventArgs e)
        {
            this.SuspendLayout();
            Relocate();
            this.ResumeLayout();
        }

        /// <summary>
        /// Child controls in the Controls collection are disposed by the base UserControl; the
        /// components container is disposed only when it was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// These designer sizes and positions are starting values that OnPaint and Relocate
        /// overwrite, and the default text stays until LinkText is set; the hover handlers are
        /// attached to the control and to both children here.
        /// </summary>
        private void InitializeComponent()
        {
            this.lnkText = new LinkLabel();
            this.picbImage = new PictureBox();
            ((ISupportInitialize)(this.picbImage)).BeginInit();
            this.SuspendLayout();
            // 
            // lnkText
            // 
            this.lnkText.AutoSize = true;
            this.lnkText.Location = new Point(0, 5);
            this.lnkText.Margin = new Padding(0);
            this.lnkText.Name = "lnkText";
            this.lnkText.Size = new Size(65, 12);
            this.lnkText.TabIndex = 0;
            this.lnkText.TabStop = true;
            this.lnkText.Text = "linkLabel1";
            this.lnkText.TextAlign = ContentAlignment.MiddleLeft;
            this.lnkText.MouseEnter += new EventHandler(this.OctopusLinkLabel_MouseEnter);
            this.lnkText.MouseLeave += new EventHandler(this.OctopusLinkLabel_MouseLeave);
            // 
            // picbImage
            // 
            this.picbImage.Location = new Point(71, 0);
            this.picbImage.Margin = new Padding(0);
            this.picbImage.Name = "picbImage";
            this.picbImage.Size = new Size(34, 22);
            this.picbImage.TabIndex = 0;
            this.picbImage.TabStop = false;
            this.picbImage.MouseEnter += new EventHandler(this.OctopusLinkLabel_MouseEnter);
            this.picbImage.MouseLeave += new EventHandler(this.OctopusLinkLabel_MouseLeave);
            // 
            // OctopusLinkLabel
            // 
            this.Controls.Add(this.lnkText);
            this.Controls.Add(this.picbImage);
            this.Margin = new Padding(0);
            this.Name = "OctopusLinkLabel";
            this.Size = new Size(106, 23);
            this.VisibleChanged += new EventHandler(this.OctopusLinkLabel_VisibleChanged);
            this.MouseEnter += new EventHandler(this.OctopusLinkLabel_MouseEnter);
            this.MouseLeave += new EventHandler(this.OctopusLinkLabel_MouseLeave);
            ((ISupportInitialize)(this.picbImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
