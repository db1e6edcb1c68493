/*
 * A popup text editor: a multiline text box with confirm and cancel buttons and a red message line
 * beneath them. When it sits directly in an OctopusPopup, both buttons close that popup, and
 * window messages are offered first to the popup's resize handling. Confirm then raises
 * SubmitHandler, so callers read the typed text through Text.
 */
using Octopus.UIFramework.Drawing;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Octopus.UIFramework.Controls.TextEditor
{
    [ToolboxItem(false)]
    public class OctopusTextEditorZone : UserControl
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel_Main;
        private TextBox txtTextZone;
        private Panel panel1;
        private OctopusThinButton btnCancel;
        private OctopusThinButton btnSubmit;
        private Label label_BottomMessage;

        #region 属性


        /// <summary>
        /// Hides the inherited Text and reads and writes the inner text box, so callers get the
        /// edited content here and not the control's own caption.
        /// </summary>
        public string Text
        {
            get { return this.txtTextZone.Text; }
            set { this.txtTextZone.Text = value; }
        }
        public string BottomMessage
        {
            get { return this.label_BottomMessage.Text; }
            set { this.label_BottomMessage.Text = value; }
        }

        #endregion

        [Category("Octopus Appearance")]
        [Browsable(true)]
        public event EventHandler SubmitHandler;

        public OctopusTextEditorZone()
        {
            InitializeComponent();



            this.btnSubmit.ActiveFillColor = OctopusPaint.BackColor.TextEditorZoneButton.Hover();
            this.btnSubmit.ActiveForecolor = Color.Black;
            this.btnSubmit.ActiveLineColor = OctopusPaint.BorderColor.TextEditorZoneButton.Normal();

            this.btnSubmit.IdleFillColor = Color.White;
            this.btnSubmit.IdleForecolor = Color.Black;
            this.btnSubmit.IdleLineColor = OctopusPaint.BorderColor.TextEditorZoneButton.Normal();

            this.btnCancel.ActiveFillColor = OctopusPaint.BackColor.TextEditorZoneButton.Hover();
            this.btnCancel.ActiveForecolor = Color.Black;
            this.btnCancel.ActiveLineColor = OctopusPaint.BorderColor.TextEditorZoneButton.Normal();

            this.btnCancel.IdleFillColor = Color.White;
            this.btnCancel.IdleForecolor = Color.Black;
            this.btnCancel.IdleLineColor = OctopusPaint.BorderColor.TextEditorZoneButton.Normal();


            // After InitializeComponent the size is 250x200, so the control can grow to 500x400 at
            // most and cannot shrink below where it started; this replaces the designer's 250x100
            // minimum.
            this.MinimumSize = this.Size;
            this.MaximumSize = new Size(this.Size.Width * 2, this.Size.Height * 2);

            this.DoubleBuffered = true;
            this.ResizeRedraw = true;
            this.txtTextZone.MaxLength = Int32.MaxValue;
        }
        /// <summary>
        /// When the parent is an OctopusPopup, its ProcessResizing gets each message first; a true
        /// result means it took the message, and the base handler is skipped.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (this.Parent != null && this.Parent is OctopusPopup && (this.Parent as OctopusPopup).ProcessResizing(ref m))
            {
                return;
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// The popup is closed before SubmitHandler is raised, so handlers run with the popup
        /// already closed and read the result through Text.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)//确定
        {
            this.Text = this.txtTextZone.Text.ToString();
            (this.Parent as OctopusPopup)?.Close();

            SubmitHandler?.Invoke(this, e);
        }

        private void btnCancel_Click(object sender, EventArgs e)//取消
        {
            (this.Parent as OctopusPopup)?.Close();
        }

        /// <summary>
        /// Character 1 is what Ctrl+A produces; the box selects all its text and marks the key
        /// handled so it is not processed as typed input.
        /// </summary>
        private void txtTextZone_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 1)
            {
                ((TextBox)sender).SelectAll();
                e.Handled = true;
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
            this.tableLayoutPanel_Main = new TableLayoutPanel();
            this.txtTextZone = new TextBox();
            this.panel1 = new Panel();
            this.label_BottomMessage = new Label();
            this.btnCancel = new OctopusThinButton();
            this.btnSubmit = new OctopusThinButton();
            this.tableLayoutPanel_Main.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Main
            // 
            this.tableLayoutPanel_Main.BackColor = Color.FromArgb(243, 243, 245);
            this.tableLayoutPanel_Main.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel_Main.ColumnCount = 1;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Controls.Add(this.txtTextZone, 0, 0);
            this.tableLayoutPanel_Main.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel_Main.Dock = DockStyle.Fill;
            this.tableLayoutPanel_Main.Location = new Point(0, 0);
            this.tableLayoutPanel_Main.Margin = new Padding(0);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 2;
            this.tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 35F));
            this.tableLayoutPanel_Main.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel_Main.Size = new Size(250, 200);
            this.tableLayoutPanel_Main.TabIndex = 0;
            // 
            // txtTextZone
            // 
            this.txtTextZone.AcceptsReturn = true;
            this.txtTextZone.BorderStyle = BorderStyle.None;
            this.txtTextZone.Dock = DockStyle.Fill;
            this.txtTextZone.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtTextZone.Location = new Point(1, 1);
            this.txtTextZone.Margin = new Padding(0);
            this.txtTextZone.Multiline = true;
            this.txtTextZone.Name = "txtTextZone";
            this.txtTextZone.ScrollBars = ScrollBars.Vertical;
            this.txtTextZone.Size = new Size(248, 162);
            this.txtTextZone.TabIndex = 0;
            this.txtTextZone.KeyPress += new KeyPressEventHandler(this.txtTextZone_KeyPress);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label_BottomMessage);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnSubmit);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(1, 164);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(248, 35);
            this.panel1.TabIndex = 1;
            // 
            // label_BottomMessage
            // 
            this.label_BottomMessage.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.label_BottomMessage.AutoSize = true;
            this.label_BottomMessage.ForeColor = Color.Red;
            this.label_BottomMessage.Location = new Point(3, 11);
            this.label_BottomMessage.Name = "label_BottomMessage";
            this.label_BottomMessage.Padding = new Padding(0, 0, 4, 0);
            this.label_BottomMessage.Size = new Size(4, 12);
            this.label_BottomMessage.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.ActiveBorderThickness = 1;
            this.btnCancel.ActiveCornerRadius = 2;
            this.btnCancel.ActiveFillColor = Color.SeaGreen;
            this.btnCancel.ActiveForecolor = Color.Black;
            this.btnCancel.ActiveLineColor = Color.FromArgb(217, 221, 224);
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = Color.FromArgb(243, 243, 245);
            this.btnCancel.ButtonText = "取消";
            this.btnCancel.Cursor = Cursors.Hand;
            this.btnCancel.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnCancel.IdleBorderThickness = 1;
            this.btnCancel.IdleCornerRadius = 2;
            this.btnCancel.IdleFillColor = Color.White;
            this.btnCancel.IdleForecolor = Color.Black;
            this.btnCancel.IdleLineColor = Color.FromArgb(217, 221, 224);
            this.btnCancel.Location = new Point(183, 2);
            this.btnCancel.Margin = new Padding(0);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(58, 31);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.ActiveBorderThickness = 1;
            this.btnSubmit.ActiveCornerRadius = 2;
            this.btnSubmit.ActiveFillColor = Color.White;
            this.btnSubmit.ActiveForecolor = Color.Black;
            this.btnSubmit.ActiveLineColor = Color.FromArgb(217, 221, 224);
            this.btnSubmit.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSubmit.BackColor = Color.FromArgb(243, 243, 245);
            this.btnSubmit.ButtonText = "确定";
            this.btnSubmit.Cursor = Cursors.Hand;
            this.btnSubmit.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.btnSubmit.IdleBorderThickness = 1;
            this.btnSubmit.IdleCornerRadius = 2;
            this.btnSubmit.IdleFillColor = Color.White;
            this.btnSubmit.IdleForecolor = Color.Black;
            this.btnSubmit.IdleLineColor = Color.FromArgb(217, 221, 224);
            this.btnSubmit.Location = new Point(118, 2);
            this.btnSubmit.Margin = new Padding(0);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(58, 31);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            // 
            // OctopusTextEditorZone
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.MinimumSize = new Size(250, 100);
            this.Name = "OctopusTextEditorZone";
            this.Size = new Size(250, 200);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.tableLayoutPanel_Main.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
