/*
 * A balloon window that shows an account-type row, a read-only message and an upgrade button,
 * stacked inside one container panel. Callers set the texts through string properties, and reach
 * the message panel, button panel and button directly. IsShown starts false and turns true when
 * Show(Control) is called.
 */
using System.Windows.Forms;

namespace Octopus.UIFramework.Controls.Bubble
{
    public class FrmBubbleContainer : FormBalloonWindow
    {
        private Panel pnlContainer;
        private Panel pnlAccountMessage;
        private TextBox txtAccountMessage;
        private Panel pnlAccountType;
        private Label lblAccountType;
        private Label lblAccountTypeText;
        private Panel pnlButtonContainer;
        private OctopusButton btnUpgrade;

        /// <summary>
        /// Docking splits the 116-pixel container: the type row takes 31 at the top, the button
        /// strip 47 at the bottom, and the message fills the remaining 38.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.pnlAccountMessage = new System.Windows.Forms.Panel();
            this.txtAccountMessage = new System.Windows.Forms.TextBox();
            this.pnlAccountType = new System.Windows.Forms.Panel();
            this.lblAccountType = new System.Windows.Forms.Label();
            this.lblAccountTypeText = new System.Windows.Forms.Label();
            this.pnlButtonContainer = new System.Windows.Forms.Panel();
            this.btnUpgrade = new Octopus.UIFramework.Controls.OctopusButton();
            this.pnlContainer.SuspendLayout();
            this.pnlAccountMessage.SuspendLayout();
            this.pnlAccountType.SuspendLayout();
            this.pnlButtonContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlContainer
            // 
            this.pnlContainer.Controls.Add(this.pnlAccountMessage);
            this.pnlContainer.Controls.Add(this.pnlAccountType);
            this.pnlContainer.Controls.Add(this.pnlButtonContainer);
            this.pnlContainer.Location = new System.Drawing.Point(2, 22);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(256, 116);
            this.pnlContainer.TabIndex = 1;
            // 
            // pnlAccountMessage
            // 
            this.pnlAccountMessage.Controls.Add(this.txtAccountMessage);
            this.pnlAccountMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAccountMessage.Location = new System.Drawing.Point(0, 31);
            this.pnlAccountMessage.Name = "pnlAccountMessage";
            this.pnlAccountMessage.Size = new System.Drawing.Size(256, 38);
            this.pnlAccountMessage.TabIndex = 2;
            // 
            // txtAccountMessage
            // 
            this.txtAccountMessage.BackColor = System.Drawing.Color.White;
            this.txtAccountMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAccountMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtAccountMessage.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.txtAccountMessage.Location = new System.Drawing.Point(0, 0);
            this.txtAccountMessage.Multiline = true;
            this.txtAccountMessage.Name = "txtAccountMessage";
            this.txtAccountMessage.ReadOnly = true;
            this.txtAccountMessage.Size = new System.Drawing.Size(256, 38);
            this.txtAccountMessage.TabIndex = 0;
            this.txtAccountMessage.Text = "升级账号享无限量匀加速下载等8项特权";
            // 
            // pnlAccountType
            // 
            this.pnlAccountType.Controls.Add(this.lblAccountType);
            this.pnlAccountType.Controls.Add(this.lblAccountTypeText);
            this.pnlAccountType.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlAccountType.Location = new System.Drawing.Point(0, 0);
            this.pnlAccountType.Name = "pnlAccountType";
            this.pnlAccountType.Size = new System.Drawing.Size(256, 31);
            this.pnlAccountType.TabIndex = 1;
            // 
            // lblAccountType
            // 
            this.lblAccountType.AutoSize = true;
            this.lblAccountType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.lblAccountType.Location = new System.Drawing.Point(86, 9);
            this.lblAccountType.Name = "lblAccountType";
            this.lblAccountType.Size = new System.Drawing.Size(41, 12);
            this.lblAccountType.TabIndex = 1;
            this.lblAccountType.Text = "免费版";
            // 
            // lblAccountTypeText
            // 
            this.lblAccountTypeText.AutoSize = true;
            this.lblAccountTypeText.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.lblAccountTypeText.Location = new System.Drawing.Point(9, 9);
            this.lblAccountTypeText.Name = "lblAccountTypeText";
            this.lblAccountTypeText.Size = new System.Drawing.Size(71, 12);
            this.lblAccountTypeText.TabIndex = 0;
            this.lblAccountTypeText.Text = "账户类型 ：";
            // 
            // pnlButtonContainer
            // 
            this.pnlButtonContainer.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(243)))), ((int)(((byte)(245)))));
            this.pnlButtonContainer.Controls.Add(this.btnUpgrade);
            this.pnlButtonContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtonContainer.Location = new System.Drawing.Point(0, 69);
            this.pnlButtonContainer.Name = "pnlButtonContainer";
            this.pnlButtonContainer.Size = new System.Drawing.Size(256, 47);
            this.pnlButtonContainer.TabIndex = 0;
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(139)))), ((int)(((byte)(249)))));
            this.btnUpgrade.ButtonSize = Octopus.UIFramework.Controls.ButtonSize.Medium;
            this.btnUpgrade.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnUpgrade.FlatAppearance.BorderSize = 0;
            this.btnUpgrade.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpgrade.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.btnUpgrade.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.btnUpgrade.Location = new System.Drawing.Point(65, 7);
            this.btnUpgrade.Margin = new System.Windows.Forms.Padding(0);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Radius = 2;
            this.btnUpgrade.Size = new System.Drawing.Size(119, 34);
            this.btnUpgrade.TabIndex = 0;
            this.btnUpgrade.Text = "马上升级";
            this.btnUpgrade.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnUpgrade.UseVisualStyleBackColor = false;
            // 
            // FrmBubbleContainer
            // 
            this.AnchorOffsetBase = 125;
            this.BackColor = System.Drawing.Color.White;
            this.BorderColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(260, 140);
            this.Controls.Add(this.pnlContainer);
            this.CornerRadius = 2;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmBubbleContainer";
            this.Shadow = false;
            this.pnlContainer.ResumeLayout(false);
            this.pnlAccountMessage.ResumeLayout(false);
            this.pnlAccountMessage.PerformLayout();
            this.pnlAccountType.ResumeLayout(false);
            this.pnlAccountType.PerformLayout();
            this.pnlButtonContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public FrmBubbleContainer()
        {
            InitializeComponent();

            this.IsShown = false;
        }

        public bool IsShown { get; set; }

        [System.ComponentModel.Browsable(false)]
        public string AccountTypeText
        {
            get { return this.lblAccountTypeText.Text; }
            set { this.lblAccountTypeText.Text = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public string AccountType
        {
            get { return this.lblAccountType.Text; }
            set { this.lblAccountType.Text = value; }
        }

        /// <summary>
        /// Unlike its neighbours, this property is not hidden from the designer's property grid.
        /// </summary>
        public string AccountMessage
        {
            get { return this.txtAccountMessage.Text; }
            set { this.txtAccountMessage.Text = value; }
        }

        [System.ComponentModel.Browsable(false)]
        public Panel PnlAccountMessage
        {
            get { return this.pnlAccountMessage; }
        }

        [System.ComponentModel.Browsable(false)]
        public Panel PnlUpgrade
        {
            get { return this.pnlButtonContainer; }
        }

        [System.ComponentModel.Browsable(false)]
        public Button BtnUpgrade
        {
            get { return this.btnUpgrade; }
        }

        public override void Show(Control control)
        {
            // Within this class, only this overload sets the flag to true, and nothing here resets
            // it.
            this.IsShown = true;
            base.Show(control);
        }
    }
}
