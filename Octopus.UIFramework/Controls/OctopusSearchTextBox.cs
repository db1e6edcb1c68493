/*
 * Builds a search field from an OctopusTextBox and a search-icon PictureBox docked to the right
 * inside a rounded OctopusCirclePanel. Handlers added to LinkLabelClick run both when the icon is
 * clicked and when Enter is pressed in the box. The border turns to the hover colour when the
 * mouse enters the panel or the box, and back to normal when it leaves the panel.
 * UpdateBorderColor switches between the normal and error colours. An image assigned through
 * SearchImage is disposed together with the control.
 */
using Octopus.UIFramework.Drawing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Octopus.UIFramework.Controls
{
    public class OctopusSearchTextBox : UserControl
    {
        public OctopusSearchTextBox()
        {
            InitializeComponent();

            // Only an image set through SearchImage is disposed here. When the default icon is in
            // use, _searchImage stays null and the shared resource is left alone.
            Disposed += (s, e) =>
            {
                this.SearchImage?.Dispose();
            };
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.Enabled)
            {
                e.Graphics.Clear(OctopusPaint.BackColor.TextBox.Normal());
                octopusTextBox1.BackColor = OctopusPaint.BackColor.TextBox.Normal();
            }
            else
            {
                e.Graphics.Clear(OctopusPaint.BackColor.TextBox.Disabled());
                octopusTextBox1.BackColor = OctopusPaint.BackColor.TextBox.Disabled();
            }
        }

        /// <summary>
        /// 设置TextBox控件内的文本框的焦点
        /// </summary>
        public void FocusTextBox()
        {
            this.octopusTextBox1.Focus();
        }

        [Category("Octopus Event")]
        public event EventHandler LinkLabelClick
        {
            // Each handler is stored twice: on the icon's Click and in linkLabelClick for the
            // Enter key. Remove detaches it from both places.
            add
            {
                this.pictureBox1.Click += value;
                this.linkLabelClick += value;
            }
            remove
            {
                this.pictureBox1.Click -= value;
                this.linkLabelClick -= value;
            }
        }

        /// <summary>
        /// Holds only handlers added through LinkLabelClick, and KeyDown invokes it when Enter is
        /// pressed.
        /// </summary>
        private EventHandler linkLabelClick;

        [Category("Octopus Appearance")]
        public string BoxText
        {
            // BoxText and Text both read and write the same RealText of the inner box.
            get => this.octopusTextBox1.RealText;
            set => this.octopusTextBox1.RealText = value;
        }

        [Category("Octopus Appearance")]
        public override string Text
        {
            get => this.octopusTextBox1.RealText;
            set => this.octopusTextBox1.RealText = value;
        }

        public override Font Font
        {
            get => octopusTextBox1.Font;
            set => octopusTextBox1.Font = value;
        }

        /// <summary>
        /// The control's own BackColor follows the enabled state, while OnPaint separately clears
        /// the surface and recolours the inner box.
        /// </summary>
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (this.Enabled)
            {
                this.BackColor = OctopusPaint.BackColor.TextBox.Normal();
            }
            else
            {
                this.BackColor = OctopusPaint.BackColor.TextBox.Disabled();
            }
        }

        /// <summary>
        /// A false argument gives the error colour, but the next MouseLeave of the panel resets the
        /// border to normal.
        /// </summary>
        public void UpdateBorderColor(bool isTextValid)
        {
            if (isTextValid)
            {
                this.BorderColor = OctopusPaint.BorderColor.TextBox.Normal();
            }
            else
            {
                this.BorderColor = OctopusPaint.BorderColor.TextBox.Error();

            }
        }

        [Category("Octopus Appearance")]
        public Color BorderColor
        {
            get
            {
                return this.octopusCirclePanel1.BorderColor;
            }
            set
            {
                // The panel is invalidated so the new border colour is drawn right away.
                this.octopusCirclePanel1.BorderColor = value;
                this.octopusCirclePanel1.Invalidate();
            }
        }

        #region 搜索条图片设置

        private Image _searchImage;
        [Category("Octopus Appearance")]
        public Image SearchImage
        {
            get => _searchImage;
            set
            {
                // A null value restores the built-in 16-pixel search icon, while _searchImage
                // keeps null so the getter returns null.
                if (value == null)
                {
                    this.pictureBox1.Image = ImageResources.search_icon_16;
                }
                else
                {
                    this.pictureBox1.Image = value;
                }
                _searchImage = value;

            }
        }

        #endregion

        /// <summary>
        /// 获取或设置用于显示受保护文本的字符
        /// </summary>
        [Category("Octopus Appearance")]
        public char PasswordChar
        {
            get => octopusTextBox1.PasswordChar;
            set => octopusTextBox1.PasswordChar = value;
        }

        /// <summary>
        /// 获取或设置文本为空时显示的提示文本
        /// </summary>
        [Category("Octopus Appearance")]
        public string TextWhenNull
        {
            get => octopusTextBox1.TextWhenNull;
            set => octopusTextBox1.TextWhenNull = value;
        }

        /// <summary>
        /// 获取或设置一个值，该值指示文本为空时是否显示提示文本
        /// </summary>
        [Category("Octopus Appearance")]
        public bool ShowTextWhenNull
        {
            get => octopusTextBox1.ShowTextWhenNull;
            set => octopusTextBox1.ShowTextWhenNull = value;
        }

        private void octopusCirclePanel1_MouseEnter(object sender, EventArgs e)
        {
            this.BorderColor = OctopusPaint.BorderColor.TextBox.Hover();
        }

        private void octopusCirclePanel1_MouseLeave(object sender, EventArgs e)
        {
            this.BorderColor = OctopusPaint.BorderColor.TextBox.Normal();
        }

        /// <summary>
        /// Moving the pointer from the panel onto the box raises the panel's MouseLeave, which sets
        /// the normal colour. This handler puts the hover colour back.
        /// </summary>
        private void octopusTextBox1_MouseEnter(object sender, EventArgs e)
        {
            this.BorderColor = OctopusPaint.BorderColor.TextBox.Hover();
        }

        private void octopusTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter invokes the same handlers as an icon click, with the icon as sender and null
            // event arguments, so handlers must not rely on e.
            if (e.KeyCode == Keys.Enter)
            {
                if (this.linkLabelClick != null)
                {
                    this.linkLabelClick(this.pictureBox1, null);
                }
            }
        }

        #region 组件设计器生成的代码

        private IContainer components = null;

        private OctopusCirclePanel octopusCirclePanel1;
        private OctopusTextBox octopusTextBox1;
        private PictureBox pictureBox1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The icon is docked right and the box is anchored on all sides, so a wider control widens
        /// the box while the icon keeps its 33-pixel width.
        /// </summary>
        private void InitializeComponent()
        {
            this.octopusCirclePanel1 = new OctopusCirclePanel();
            this.pictureBox1 = new PictureBox();
            this.octopusTextBox1 = new OctopusTextBox();
            this.octopusCirclePanel1.SuspendLayout();
            ((ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // octopusCirclePanel1
            // 
            this.octopusCirclePanel1.BackColor = Color.White;
            this.octopusCirclePanel1.BorderColor = Color.FromArgb(217, 221, 240);
            this.octopusCirclePanel1.BorderWidth = 1;
            this.octopusCirclePanel1.Controls.Add(this.pictureBox1);
            this.octopusCirclePanel1.Controls.Add(this.octopusTextBox1);
            this.octopusCirclePanel1.Dock = DockStyle.Fill;
            this.octopusCirclePanel1.Location = new Point(0, 0);
            this.octopusCirclePanel1.Margin = new Padding(0);
            this.octopusCirclePanel1.Name = "octopusCirclePanel1";
            this.octopusCirclePanel1.Padding = new Padding(3);
            this.octopusCirclePanel1.Size = new Size(198, 37);
            this.octopusCirclePanel1.TabIndex = 0;
            this.octopusCirclePanel1.MouseEnter += new EventHandler(this.octopusCirclePanel1_MouseEnter);
            this.octopusCirclePanel1.MouseLeave += new EventHandler(this.octopusCirclePanel1_MouseLeave);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = DockStyle.Right;
            this.pictureBox1.Image = ImageResources.search_icon_16;
            this.pictureBox1.Location = new Point(162, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(33, 31);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // octopusTextBox1
            // 
            this.octopusTextBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.octopusTextBox1.BackColor = Color.FromArgb(255, 255, 255);
            this.octopusTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.octopusTextBox1.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.octopusTextBox1.ForeColor = Color.FromArgb(34, 34, 34);
            this.octopusTextBox1.Location = new Point(3, 7);
            this.octopusTextBox1.Margin = new Padding(0);
            this.octopusTextBox1.Name = "octopusTextBox1";
            this.octopusTextBox1.RealText = "";
            this.octopusTextBox1.Size = new Size(159, 16);
            this.octopusTextBox1.TabIndex = 0;
            this.octopusTextBox1.TextWhenNull = "";
            this.octopusTextBox1.KeyDown += new KeyEventHandler(this.octopusTextBox1_KeyDown);
            this.octopusTextBox1.MouseEnter += new EventHandler(this.octopusTextBox1_MouseEnter);
            // 
            // OctopusSearchTextBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.octopusCirclePanel1);
            this.MinimumSize = new Size(1, 1);
            this.Name = "OctopusSearchTextBox";
            this.Size = new Size(198, 37);
            this.octopusCirclePanel1.ResumeLayout(false);
            this.octopusCirclePanel1.PerformLayout();
            ((ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
