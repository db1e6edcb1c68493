/*
 * An integer spin box: a text field with up and down arrow buttons that keeps the last accepted
 * number, with typed input and button steps held inside MinValue to MaxValue (0 to 100 by
 * default). Each edit of the field is trimmed, parsed and range-checked; bad or out-of-range text
 * is put back to the last accepted number, and good text goes through Value, which rewrites the
 * field and raises ValueChanged. The buttons read the number shown in the field, step it by
 * Increment and clamp it at the nearest limit.
 */
using Octopus.UIFramework.Drawing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Octopus.UIFramework.Controls.Textbox
{
    [ToolboxItem(true)]
    public class OctopusAutoIncrementTextBox : UserControl
    {
        private int _actualValue;
        private int minValue;

        private IContainer components;
        private OctopusCirclePanel pnlBody;
        private OctopusCirclePanel pnlButtonContainer;
        private Button btnDown;
        private Button btnUp;
        private OctopusCircleTextBox txtNumber;

        public OctopusAutoIncrementTextBox()
        {
            InitializeComponent();

            txtNumber.Text = "0";

            txtNumber.Font = OctopusFonts.Default(12f);
            txtNumber.ForeColor = OctopusPaint.ForeColor.OctopusAutoIncrementTextBox.Normal();
            // Every change to the field's content is checked in TxtNumber_ContentChanged, and
            // clicking the field selects its whole text so that typing replaces the number.
            txtNumber.ContentChanged += this.TxtNumber_ContentChanged;
            txtNumber.TextBoxClick += TxtNumber_TextBoxClick;
        }

        private void TxtNumber_TextBoxClick(object sender, EventArgs e)
        {
            txtNumber.SelectAll();
        }

        private void TxtNumber_ContentChanged(object sender, EventArgs e)
        {
            txtNumber.Text = txtNumber.Text.Trim();
            // An emptied field becomes 0 through Value, which raises ValueChanged; the checks
            // below then run on the rewritten text.
            if (string.IsNullOrEmpty(txtNumber.Text))
            {
                this.Value = 0;
            }
            if (!int.TryParse(txtNumber.Text, out int number))
            {
                txtNumber.Text = this._actualValue.ToString();
                return;
            }
            // Both bounds are inclusive: with the defaults 0 and 100, typing 101 or -1 restores
            // the previous number.
            if (number > maxValue || number < minValue)
            {
                txtNumber.Text = this._actualValue.ToString();
                return;
            }

            // With value 0, a digit typed before that 0 leaves the caret ahead of it, so "5|0" is
            // stored as 5; "50" typed or pasted whole is kept.
            if (this._actualValue == 0 && number % 10 == 0 && txtNumber.SelectionStart < txtNumber.Text.Length)
            {
                number /= 10;
            }

            this.Value = number;
        }

        #region Public Properties

        [Category("Octopus Appearance")]
        [Description("默认初始值大小")]
        public int Value
        {
            get { return _actualValue; }
            // No range check happens here, so a value set in code is stored and shown as given;
            // ValueChanged fires with a null sender and null args on every set, even when the
            // number is unchanged.
            set
            {
                _actualValue = value;
                this.txtNumber.Text = value.ToString();
                ValueChanged?.Invoke(null, null);
            }
        }

        public event EventHandler ValueChanged;

        /// <summary>
        /// The arrow buttons use this public field as the step, and assigning it directly skips the
        /// positive-only check in Increment.
        /// </summary>
        public int increase = 1;

        [Category("Octopus Appearance")]
        [Description("增长因子，即点击增加或者减少时，增加多少或者减少多少")]
        public int Increment
        {
            get { return this.increase; }
            set
            {
                if (value > 0)
                {
                    this.increase = value;
                }
            }
        }

        private int maxValue = 100;
        [Category("Octopus Appearance")]
        [Description("最大值大小")]
        public int MaxValue
        {
            get { return this.maxValue; }
            set
            {
                // A new maximum is taken only if it is positive and not below MinValue; otherwise
                // the old one stays. The current Value is not re-clamped.
                if (value >= minValue && value > 0)
                {
                    this.maxValue = value;
                }
            }
        }


        [Category("Octopus Appearance")]
        [Description("最小值大小")]
        public int MinValue
        {
            get { return this.minValue; }
            set
            {
                // Accepted only between 0 and MaxValue inclusive: with MaxValue 100, setting 150
                // or -5 leaves the minimum unchanged.
                if (value <= this.maxValue && value >= 0)
                {
                    this.minValue = value;
                }
            }
        }
        /// <summary>
        /// Hidden from the designer because the number lives in Value; these overrides set the
        /// UserControl itself and not the inner field.
        /// </summary>
        [Browsable(false)]
        public override string Text
        {
            get
            {
                return base.Text;
            }

            set { base.Text = value; }
        }
        [Browsable(false)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }

            set { base.Font = value; }
        }
        [Browsable(false)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }

            set { base.ForeColor = value; }
        }


        #endregion

        private void OctopusAutoIncrementTextBox_Resize(object sender, EventArgs e)
        {
            // Every resize resets the height to the small text box height, so only the width can
            // change.
            this.Height = OctopusSizes.OctopusAutoIncrementTextBox.GetHeight(TextBoxSize.Small);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // Steps from the displayed text and stops at the limit.
            if (int.TryParse(this.txtNumber.Text, out int value))
            {
                // With MaxValue 100 and Increment 7, 97 becomes 100; at 100 nothing is set, so
                // ValueChanged does not fire. Text that does not parse does nothing.
                if (value < maxValue)
                    this.Value = Math.Min(value + this.increase, maxValue);
            }
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            if (int.TryParse(this.txtNumber.Text, out int value))
            {
                if (value > minValue)
                    this.Value = Math.Max(value - this.increase, minValue);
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
            this.pnlBody = new OctopusCirclePanel();
            this.txtNumber = new OctopusCircleTextBox();
            this.pnlButtonContainer = new OctopusCirclePanel();
            this.btnDown = new Button();
            this.btnUp = new Button();
            this.pnlBody.SuspendLayout();
            this.pnlButtonContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlBody
            // 
            this.pnlBody.BorderColor = Color.FromArgb(217, 221, 240);
            this.pnlBody.BorderWidth = 1;
            this.pnlBody.Controls.Add(this.txtNumber);
            this.pnlBody.Controls.Add(this.pnlButtonContainer);
            this.pnlBody.Dock = DockStyle.Fill;
            this.pnlBody.Location = new Point(0, 0);
            this.pnlBody.Margin = new Padding(3, 4, 3, 4);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Padding = new Padding(1);
            this.pnlBody.Size = new Size(586, 28);
            this.pnlBody.TabIndex = 0;
            // 
            // txtNumber
            // 
            this.txtNumber.BorderColor = Color.FromArgb(217, 221, 240);
            this.txtNumber.BoxText = "";
            this.txtNumber.Dock = DockStyle.Fill;
            this.txtNumber.Location = new Point(1, 1);
            this.txtNumber.Margin = new Padding(3, 4, 3, 4);
            this.txtNumber.MaxLength = 32767;
            this.txtNumber.MinimumSize = new Size(12, 26);
            this.txtNumber.Name = "txtNumber";
            this.txtNumber.PasswordChar = '\0';
            this.txtNumber.ReadOnly = false;
            this.txtNumber.ScrollBars = ScrollBars.Vertical;
            this.txtNumber.ShowTextWhenNull = true;
            this.txtNumber.Size = new Size(564, 26);
            this.txtNumber.TabIndex = 1;
            this.txtNumber.TabStop = false;
            this.txtNumber.TextWhenNull = "";
            // 
            // pnlButtonContainer
            // 
            this.pnlButtonContainer.BorderColor = Color.FromArgb(217, 221, 240);
            this.pnlButtonContainer.BorderWidth = 1;
            this.pnlButtonContainer.Controls.Add(this.btnDown);
            this.pnlButtonContainer.Controls.Add(this.btnUp);
            this.pnlButtonContainer.Dock = DockStyle.Right;
            this.pnlButtonContainer.Location = new Point(565, 1);
            this.pnlButtonContainer.Margin = new Padding(3, 4, 3, 4);
            this.pnlButtonContainer.Name = "pnlButtonContainer";
            this.pnlButtonContainer.Size = new Size(20, 26);
            this.pnlButtonContainer.TabIndex = 0;
            // 
            // btnDown
            // 
            this.btnDown.Dock = DockStyle.Fill;
            this.btnDown.FlatAppearance.BorderSize = 0;
            this.btnDown.FlatStyle = FlatStyle.Flat;
            this.btnDown.Image = ImageResources.ecpArrowDown;
            this.btnDown.Location = new Point(0, 14);
            this.btnDown.Margin = new Padding(0);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new Size(20, 12);
            this.btnDown.TabIndex = 1;
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Dock = DockStyle.Top;
            this.btnUp.FlatAppearance.BorderSize = 0;
            this.btnUp.FlatStyle = FlatStyle.Flat;
            this.btnUp.Image = ImageResources.arrow_up_icon;
            this.btnUp.Location = new Point(0, 0);
            this.btnUp.Margin = new Padding(0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new Size(20, 14);
            this.btnUp.TabIndex = 0;
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new EventHandler(this.btnUp_Click);
            // 
            // OctopusAutoIncrementTextBox
            // 
            this.BackColor = Color.FromArgb(243, 243, 245);
            this.Controls.Add(this.pnlBody);
            this.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.Margin = new Padding(3, 4, 3, 4);
            this.MinimumSize = new Size(30, 28);
            this.Name = "OctopusAutoIncrementTextBox";
            this.Size = new Size(586, 28);
            this.Resize += new EventHandler(this.OctopusAutoIncrementTextBox_Resize);
            this.pnlBody.ResumeLayout(false);
            this.pnlButtonContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
