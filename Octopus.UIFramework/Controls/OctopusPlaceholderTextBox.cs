/*
 * Wraps an OctopusTextBox in a rounded OctopusCirclePanel and lays a Label over it to show
 * placeholder text while the box is not focused. Showing the placeholder hides the text box.
 * Clicking the label, the panel or the control itself hides the placeholder again and refocuses
 * the box. Focus, text and key events of the inner box are re-raised through this control's own
 * events, with the inner box as sender. Border, padding, radius and font are forwarded to the
 * inner panel or box. ShowPlaceholder and the Placeholder setter both write the shared
 * _placeholder field.
 */
using Octopus.UIFramework.Drawing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Octopus.UIFramework.Controls
{
    /// <summary>
    /// 动态Placeholder超级文本框，Placeholder在TextBox控件内部显示
    /// </summary>
    public class OctopusPlaceholderTextBox : UserControl
    {
        /// <summary>
        /// 文本发生了变化
        /// </summary>
        public event EventHandler TextChanged;

        /// <summary>
        /// 失去了焦点
        /// </summary>
        public event EventHandler LostFocus;

        /// <summary>
        /// 获得了焦点
        /// </summary>
        public event EventHandler GotFocus;

        /// <summary>
        /// 按键已被按下后立即引发
        /// </summary>
        public event KeyPressEventHandler KeyPress;

        /// <summary>
        /// 初始化<see cref="OctopusPlaceholderTextBox"/>的新实例
        /// </summary>
        public OctopusPlaceholderTextBox()
        {
            InitializeComponent();
            // Focus handlers are attached here, while text, key and mouse handlers are attached
            // inside InitializeComponent.
            txtContent.LostFocus += new EventHandler(txtContent_LostFocus);
            txtContent.GotFocus += new EventHandler(txtContent_GotFocus);
            lbPlaceholder.Text = "";//初始化为空字符串，便于Dock停靠时获取到实际大小。
        }

        /// <summary>
        /// The outer GotFocus is raised only after the label is hidden and the box is shown, so
        /// subscribers always see the editable box.
        /// </summary>
        private void txtContent_GotFocus(object sender, EventArgs e)
        {
            HidePlaceholder();
            GotFocus?.Invoke(sender, e);
        }

        private void txtContent_LostFocus(object sender, EventArgs e)
        {
            // The label covers the text box on focus loss only when IsAutoShowPlaceholder is set, a
            // Placeholder is given and no text has been entered.
            if (IsAutoShowPlaceholder && !string.IsNullOrEmpty(Placeholder) && string.IsNullOrEmpty(txtContent.Text))
            {
                ShowPlaceholder(Placeholder);
            }
            LostFocus?.Invoke(sender, e);
        }

        /// <summary>
        /// Clears the surface to the theme background for the enabled or disabled state and gives
        /// the borderless inner box the same colour. The box therefore changes colour only when
        /// this control repaints.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.Enabled)
            {
                e.Graphics.Clear(OctopusPaint.BackColor.TextBox.Normal());
                txtContent.BackColor = OctopusPaint.BackColor.TextBox.Normal();
            }
            else
            {
                e.Graphics.Clear(OctopusPaint.BackColor.TextBox.Disabled());
                txtContent.BackColor = OctopusPaint.BackColor.TextBox.Disabled();
            }
        }

        /// <summary>
        /// 用于控制文本与边框之间的间距
        /// </summary>
        public Padding Padding
        {
            get
            {
                // The panel fills the control and the box is anchored on all sides, so padding on
                // the panel moves the text away from the rounded border.
                return octopusCirclePanel1.Padding;
            }
            set
            {
                octopusCirclePanel1.Padding = value;
            }
        }

        /// <summary>
        /// 获取或设置文本框的边框颜色
        /// </summary>
        [Category("Octopus Appearance")]
        public Color BorderColor
        {
            get
            {
                return octopusCirclePanel1.BorderColor;
            }
            set
            {
                octopusCirclePanel1.BorderColor = value;
            }
        }

        /// <summary>
        /// 设置边框是输入格式类型
        /// </summary>
        /// <param name="isValid"></param>
        public void SetBorderStyle(bool isValid)
        {
            if (isValid)
            {
                //输入格式合法时显示为普通色
                this.BorderColor = OctopusPaint.BorderColor.TextBox.Normal();
            }
            else
            {
                //输入格式不合法时显示为错误色
                this.BorderColor = OctopusPaint.BorderColor.TextBox.Error();
            }
        }

        /// <summary>
        /// 获取或设置文本控件中的当前文本
        /// </summary>
        [Category("Octopus Appearance")]
        public string Text
        {
            // Reads come from the inner box's RealText, while writes go to its Text.
            get => txtContent.RealText;
            set => txtContent.Text = value;
        }

        /// <summary>
        /// 获取或设置一个值，该值指示文本控件中的文本是否为只读
        /// </summary>
        [Category("Octopus Appearance")]
        public bool ReadOnly
        {
            get { return txtContent.ReadOnly; }
            set => txtContent.ReadOnly = value;
        }

        /// <summary>
        /// 获取或设置文本控件中显示的文本的字体
        /// </summary>
        [Category("Octopus Appearance")]
        public new Font Font
        {
            get => txtContent.Font;
            set
            {
                txtContent.Font = value;
            }
        }

        /// <summary>
        /// 获取或设置圆角弧度半径
        /// </summary>
        [Category("Octopus Appearance")]
        [DefaultValue(typeof(int), "2")]
        [Description("圆角弧度大小")]
        public int Radius
        {
            get => octopusCirclePanel1.Radius;
            set
            {
                octopusCirclePanel1.Radius = value;
                // The panel's corner radius changes, and the whole control is invalidated so it
                // repaints with the new shape.
                this.Invalidate();
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示此控件是否为多行文本框控件。
        /// </summary>
        [DefaultValue(false)]
        [Category("Octopus Appearance")]
        public bool Multiline
        {
            get => txtContent.Multiline;
            set => txtContent.Multiline = value;
        }

        [Category("Octopus Appearance")]
        public string TextWhenNull
        {
            get => txtContent.TextWhenNull;
            set
            {
                txtContent.TextWhenNull = value;
                // The inner box is handed the new text and this control is invalidated to repaint.
                this.Invalidate();
            }
        }

        [Category("Octopus Appearance")]
        public bool ShowTextWhenNull
        {
            get
            {
                return txtContent.ShowTextWhenNull;
            }
            set
            {
                txtContent.ShowTextWhenNull = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Re-raises the inner box's event with the inner box as sender, not this control.
        /// </summary>
        private void txtContent_TextChanged(object sender, EventArgs e)
        {
            TextChanged?.Invoke(sender, e);
        }

        private void txtContent_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Forwards the same KeyPressEventArgs instance, so a subscriber that sets Handled affects
        /// the inner box's handling.
        /// </summary>
        private void txtContent_KeyPress(object sender, KeyPressEventArgs e)
        {
            KeyPress?.Invoke(sender, e);
        }

        private void OctopusPlaceholderTextBox_Load(object sender, EventArgs e)
        {
            // The placeholder colour comes from the theme on Load, not at construction.
            lbPlaceholder.ForeColor = OctopusPaint.ForeColor.TextBox.NullRemind();
        }

        #region Placeholder

        /// <summary>
        /// 显示Placeholder
        /// </summary>
        /// <param name="placeholder"></param>
        public void ShowPlaceholder(string placeholder)
        {
            // The text is stored in _placeholder so that the Placeholder getter matches what is
            // shown. The label is raised above the box and the box is hidden. While hidden the box
            // cannot be clicked, which is why the label, panel and control click handlers call
            // HidePlaceholder.
            _placeholder = placeholder;
            lbPlaceholder.Text = placeholder;
            lbPlaceholder.Show();
            lbPlaceholder.BringToFront();
            txtContent.Hide();
        }

        /// <summary>
        /// 隐藏Placeholder
        /// </summary>
        public void HidePlaceholder()
        {
            lbPlaceholder.Hide();
            txtContent.Show();
            txtContent.Focus();
            // Puts the caret after the existing text, for example at index 3 for "abc", and at 0
            // when Text is null.
            txtContent.SelectionStart = txtContent.Text == null ? 0 : txtContent.Text.Length;
        }

        /// <summary>
        /// 指示是否不聚焦时显示Placeholder
        /// </summary>
        public bool IsAutoShowPlaceholder { get; set; }

        private string _placeholder;
        /// <summary>
        /// Placeholder内容
        /// </summary>
        public string Placeholder
        {
            get => _placeholder;
            set
            {
                // Shows the new text at once only when the box lacks focus and the value differs.
                // Assigning the same value again does nothing here. While the box is focused the
                // value is only stored and appears later through the focus-loss path. This path
                // checks neither IsAutoShowPlaceholder nor whether text is present.
                if (!txtContent.Focused && !String.Equals(_placeholder, value))
                {
                    ShowPlaceholder(value);
                }
                _placeholder = value;
            }
        }

        /// <summary>
        /// Clicking the visible placeholder label swaps it back for the text box.
        /// </summary>
        private void lbPlaceholder_Click(object sender, EventArgs e)
        {
            HidePlaceholder();
        }

        private void OctopusPlaceholderTextBox_Click(object sender, EventArgs e)
        {
            HidePlaceholder();
        }

        private void octopusCirclePanel1_Click(object sender, EventArgs e)
        {
            HidePlaceholder();
        }
        #endregion

        #region 组件设计器生成的代码

        private IContainer components = null;

        private OctopusTextBox txtContent;
        private OctopusCirclePanel octopusCirclePanel1;
        private Label lbPlaceholder;

        /// <summary>
        /// Base disposal also disposes the child controls held in Controls, including the panel,
        /// box and label.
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
        /// The label is added to the panel before the box, which puts it in front in z-order. It
        /// starts hidden, and its designer text is replaced by an empty string in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.octopusCirclePanel1 = new OctopusCirclePanel();
            this.txtContent = new OctopusTextBox();
            this.lbPlaceholder = new Label();
            this.octopusCirclePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // octopusCirclePanel1
            // 
            this.octopusCirclePanel1.AutoSize = true;
            this.octopusCirclePanel1.BackColor = Color.FromArgb(255, 255, 255);
            this.octopusCirclePanel1.BorderWidth = 1;
            this.octopusCirclePanel1.Controls.Add(this.lbPlaceholder);
            this.octopusCirclePanel1.Controls.Add(this.txtContent);
            this.octopusCirclePanel1.Dock = DockStyle.Fill;
            this.octopusCirclePanel1.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.octopusCirclePanel1.Location = new Point(0, 0);
            this.octopusCirclePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.octopusCirclePanel1.Name = "octopusCirclePanel1";
            this.octopusCirclePanel1.Padding = new System.Windows.Forms.Padding(3);
            this.octopusCirclePanel1.Size = new Size(429, 28);
            this.octopusCirclePanel1.TabIndex = 1;
            this.octopusCirclePanel1.Click += new EventHandler(this.octopusCirclePanel1_Click);
            // 
            // txtContent
            // 
            this.txtContent.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txtContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContent.Font = new System.Drawing.Font("微软雅黑", 14F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtContent.ForeColor = Color.FromArgb(0, 0, 0);
            this.txtContent.Location = new Point(3, 4);
            this.txtContent.Margin = new System.Windows.Forms.Padding(0);
            this.txtContent.Name = "txtContent";
            this.txtContent.RealText = "";
            this.txtContent.Size = new Size(423, 19);
            this.txtContent.TabIndex = 0;
            this.txtContent.TextWhenNull = "";
            this.txtContent.TextChanged += new EventHandler(this.txtContent_TextChanged);
            this.txtContent.KeyPress += new KeyPressEventHandler(this.txtContent_KeyPress);
            this.txtContent.MouseLeave += new EventHandler(this.txtContent_MouseLeave);
            // 
            // lbPlaceholder
            // 
            this.lbPlaceholder.AutoSize = true;
            this.lbPlaceholder.Font = new System.Drawing.Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.lbPlaceholder.Location = new Point(4, 5);
            this.lbPlaceholder.Name = "lbPlaceholder";
            this.lbPlaceholder.Size = new Size(43, 17);
            this.lbPlaceholder.TabIndex = 0;
            this.lbPlaceholder.Text = "label1";
            this.lbPlaceholder.Visible = false;
            this.lbPlaceholder.Click += new EventHandler(this.lbPlaceholder_Click);
            // 
            // OctopusPlaceholderTextBox
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.octopusCirclePanel1);
            this.MinimumSize = new Size(10, 28);
            this.Name = "OctopusPlaceholderTextBox";
            this.Size = new Size(429, 28);
            this.Load += new EventHandler(this.OctopusPlaceholderTextBox_Load);
            this.Click += new EventHandler(this.OctopusPlaceholderTextBox_Click);
            this.octopusCirclePanel1.ResumeLayout(false);
            this.octopusCirclePanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
