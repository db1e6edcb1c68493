namespace Octopus.UIFramework.Controls
{
    partial class OctopusBrowserNavigationBar
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_Main = new System.Windows.Forms.Panel();
            this.button_Operation = new System.Windows.Forms.Button();
            this.pictureBox_Status = new System.Windows.Forms.PictureBox();
            this.lineUrl = new Octopus.UIFramework.Controls.OctopusLine();
            this.octopusPlaceholderTextBox_Url = new Octopus.UIFramework.Controls.OctopusPlaceholderTextBox();
            this.panel_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Status)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_Main
            // 
            this.panel_Main.BackColor = System.Drawing.Color.White;
            this.panel_Main.Controls.Add(this.lineUrl);
            this.panel_Main.Controls.Add(this.button_Operation);
            this.panel_Main.Controls.Add(this.pictureBox_Status);
            this.panel_Main.Controls.Add(this.octopusPlaceholderTextBox_Url);
            this.panel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Main.Location = new System.Drawing.Point(0, 0);
            this.panel_Main.Name = "panel_Main";
            this.panel_Main.Size = new System.Drawing.Size(713, 39);
            this.panel_Main.TabIndex = 1;
            // 
            // button_Operation
            // 
            this.button_Operation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Operation.FlatAppearance.BorderSize = 0;
            this.button_Operation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_Operation.Image = Octopus.UIFramework.Controls.ImageResources.BrowserReload;
            this.button_Operation.Location = new System.Drawing.Point(683, 8);
            this.button_Operation.Name = "button_Operation";
            this.button_Operation.Size = new System.Drawing.Size(22, 22);
            this.button_Operation.TabIndex = 5;
            this.button_Operation.UseVisualStyleBackColor = true;
            // 
            // pictureBox_Status
            // 
            this.pictureBox_Status.BackColor = System.Drawing.Color.White;
            this.pictureBox_Status.Image = Octopus.UIFramework.Controls.ImageResources.BrowserCompleted;
            this.pictureBox_Status.Location = new System.Drawing.Point(17, 8);
            this.pictureBox_Status.Name = "pictureBox_Status";
            this.pictureBox_Status.Size = new System.Drawing.Size(24, 24);
            this.pictureBox_Status.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox_Status.TabIndex = 4;
            this.pictureBox_Status.TabStop = false;
            // 
            // lineUrl
            // 
            this.lineUrl.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(153)))), ((int)(((byte)(153)))));
            this.lineUrl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lineUrl.Location = new System.Drawing.Point(0, 38);
            this.lineUrl.Name = "lineUrl";
            this.lineUrl.Size = new System.Drawing.Size(713, 1);
            this.lineUrl.TabIndex = 6;
            // 
            // octopusPlaceholderTextBox_Url
            // 
            this.octopusPlaceholderTextBox_Url.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.octopusPlaceholderTextBox_Url.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.octopusPlaceholderTextBox_Url.IsAutoShowPlaceholder = false;
            this.octopusPlaceholderTextBox_Url.Location = new System.Drawing.Point(12, 5);
            this.octopusPlaceholderTextBox_Url.MinimumSize = new System.Drawing.Size(10, 28);
            this.octopusPlaceholderTextBox_Url.Name = "octopusPlaceholderTextBox_Url";
            this.octopusPlaceholderTextBox_Url.Placeholder = null;
            this.octopusPlaceholderTextBox_Url.ReadOnly = false;
            this.octopusPlaceholderTextBox_Url.ShowTextWhenNull = true;
            this.octopusPlaceholderTextBox_Url.Size = new System.Drawing.Size(667, 30);
            this.octopusPlaceholderTextBox_Url.TabIndex = 0;
            this.octopusPlaceholderTextBox_Url.TextWhenNull = "";
            // 
            // OctopusBrowserNavigationBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_Main);
            this.Name = "OctopusBrowserNavigationBar";
            this.Size = new System.Drawing.Size(713, 39);
            this.panel_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Status)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_Main;
        private Octopus.UIFramework.Controls.OctopusPlaceholderTextBox octopusPlaceholderTextBox_Url;
        private Octopus.UIFramework.Controls.OctopusLine lineUrl;
        private System.Windows.Forms.Button button_Operation;
        private System.Windows.Forms.PictureBox pictureBox_Status;
    }
}
