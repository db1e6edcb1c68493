/*
 * Hosts a borderless TextBox inside a rounded, bordered panel and exposes the inner box's text,
 * font, read-only and multiline settings as properties of this control. Once the control loads,
 * the inner box's focus, key and text events are re-raised through this control's own events, with
 * the inner TextBox as sender. The Ctrl+A select-all handler relies on that same KeyPress
 * forwarding. Painting recolours the surface and the inner box by enabled state, and an optional
 * tooltip appears below the box on mouse entry or when its title changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Octopus.UIFramework.Drawing;

namespace Octopus.UIFramework.Controls
{
    /// <summary>
    ///  Octopus自绘平面UI风格文本框
    /// </summary>
    public partial class OctopusFlatTextBox : UserControl
    {
        public OctopusFlatTextBox()
        {
            InitializeComponent();
            // The toolTip field initializer has already run at this point, so the ToolTip exists
            // here.
            toolTip.BackColor = Color.White;
            // Subscribing here, before any host handler, makes select-all run first, but it only
            // fires once Load has forwarded the inner box's KeyPress to this event.
            KeyPress += OctopusFlatTextBox_KeyPress;
        }

        /// <summary>
        /// These events take the place of the base events with the same names, and only the
        /// forwarding handlers wired in Load raise them.
        /// </summary>
        public event EventHandler TextChanged;
        public event KeyPressEventHandler KeyPress;
        public event PreviewKeyDownEventHandler PreviewKeyDown;
        public event EventHandler GotFocus;
        public event EventHandler LostFocus;
        private ToolTip toolTip = new ToolTip();
        /// <summary>
        /// Tooltip display time in milliseconds, so each popup lasts one second.
        /// </summary>
        private int duration = 1000;
        public TextBox TextBox
        {
            get
            {
                return this.txtContent;
            }
        }

        private void OctopusFlatTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 1)//ctrl+a
            {
                txtContent.SelectAll();
                // Marking the key handled stops the inner TextBox from acting on the control
                // character itself.
                e.Handled = true;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // This runs on every paint, so toggling Enabled and repainting switches both the frame
            // background and the inner box between the normal and disabled colours.
            if (this.Enabled)
            {
                e.Graphics.Clear(OctopusPaint.BackColor.TextBox.Normal());
                this.txtContent.BackColor = OctopusPaint.BackColor.TextBox.Normal();
            }
            else
            {
                e.Graphics.Clear(OctopusPaint.BackColor.TextBox.Disabled());
                this.txtContent.BackColor = OctopusPaint.BackColor.TextBox.Disabled();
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
                this.octopusCirclePanel1.BorderColor = value;
            }
        }

        [Category("Octopus Appearance")]
        public string Text
        {
            get
            {
                return txtContent.Text;
            }

            set
            {
                txtContent.Text = value;
            }
        }

        [Category("Octopus Appearance")]
        public bool ReadOnly
        {
            get
            {
                return txtContent.ReadOnly;
            }

            set
            {
                txtContent.ReadOnly = value;
            }
        }

        [Category("Octopus Appearance")]
        public new Font Font
        {
            get
            {
                return txtContent.Font;
            }

            set
            {
                txtContent.Font = value;
            }
        }

        /// <summary>
        /// 圆角弧度大小
        /// </summary>
        [Category("Octopus Appearance")]
        [DefaultValue(typeof(int), "2")]
        [Description("圆角弧度大小")]
        public int Radius
        {
            get
            {
                return this.octopusCirclePanel1.Radius;
            }
            set
            {
                this.octopusCirclePanel1.Radius = value;
                // Repaints so the new corner radius shows at once.
                this.Invalidate();
            }
        }

        [DefaultValue(false)]
        [Category("Octopus Appearance")]
        public bool Multiline
        {
            get
            {
                return txtContent.Multiline;
            }

            set
            {
                txtContent.Multiline = value;
            }
        }

        [DefaultValue(false)]
        [Category("Octopus Appearance")]
        [Description("是否显示提示框")]
        public bool ShowToolTip { get; set; }


        private string toolTipTitle = string.Empty;
        [Category("Octopus Appearance")]
        [Description("提示内容")]
        public string ToolTipTitle
        {
            get { return toolTipTitle; }
            set
            {
                toolTipTitle = value;
                // The popup appears as soon as the title is set, but only if ShowToolTip is
                // already true, so set ShowToolTip first.
                if (ShowToolTip)
                {
                    // A y offset of PreferredHeight puts the popup just below the text line, level
                    // with the box's left edge.
                    toolTip.Show(value, txtContent, new Point(0, txtContent.PreferredHeight), duration);
                }
            }
        }

        /// <summary>
        /// Forwarding is wired on Load, not in the constructor, so none of these events fire before
        /// the control loads, and neither does Ctrl+A.
        /// </summary>
        private void OctopusFlatTextBox_Load(object sender, EventArgs e)
        {
            txtContent.GotFocus += (s, args) => { GotFocus?.Invoke(s, args); };

            txtContent.LostFocus += (s, args) => { LostFocus?.Invoke(s, args); };

            txtContent.KeyPress += (s, args) => { KeyPress?.Invoke(s, args); };

            txtContent.PreviewKeyDown += (s, args) => { PreviewKeyDown?.Invoke(s, args); };

            txtContent.TextChanged += (s, args) => { TextChanged?.Invoke(s, args); };
        }

        private void txtContent_MouseEnter(object sender, EventArgs e)
        {
            if (ShowToolTip)
            {
                toolTip.Show(ToolTipTitle, txtContent, new Point(0, txtContent.PreferredHeight), duration);
            }
        }
    }
}
