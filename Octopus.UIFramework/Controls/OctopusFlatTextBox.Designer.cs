namespace Octopus.UIFramework.Controls {
    partial class OctopusFlatTextBox {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // The tooltip is no component of the container, so it is released here.
            if (disposing) {
                toolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            this.octopusCirclePanel1 = new Octopus.UIFramework.Controls.OctopusCirclePanel();
            this.txtContent = new System.Windows.Forms.TextBox();
            this.octopusCirclePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // octopusCirclePanel1
            // 
            this.octopusCirclePanel1.AutoSize = true;
            this.octopusCirclePanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.octopusCirclePanel1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.octopusCirclePanel1.BorderWidth = 1;
            this.octopusCirclePanel1.Controls.Add(this.txtContent);
            this.octopusCirclePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.octopusCirclePanel1.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.octopusCirclePanel1.Location = new System.Drawing.Point(0, 0);
            this.octopusCirclePanel1.Margin = new System.Windows.Forms.Padding(0);
            this.octopusCirclePanel1.Name = "octopusCirclePanel1";
            this.octopusCirclePanel1.Padding = new System.Windows.Forms.Padding(11, 3, 11, 3);
            this.octopusCirclePanel1.Size = new System.Drawing.Size(429, 28);
            this.octopusCirclePanel1.TabIndex = 1;
            // 
            // txtContent
            // 
            this.txtContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContent.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtContent.Location = new System.Drawing.Point(5, 5);
            this.txtContent.Name = "txtContent";
            this.txtContent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtContent.Size = new System.Drawing.Size(418, 19);
            this.txtContent.TabIndex = 0;
            this.txtContent.MouseEnter += new System.EventHandler(this.txtContent_MouseEnter);
            // 
            // OctopusFlatTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.octopusCirclePanel1);
            this.MinimumSize = new System.Drawing.Size(10, 28);
            this.Name = "OctopusFlatTextBox";
            this.Size = new System.Drawing.Size(429, 28);
            this.Load += new System.EventHandler(this.OctopusFlatTextBox_Load);
            this.octopusCirclePanel1.ResumeLayout(false);
            this.octopusCirclePanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private OctopusCirclePanel octopusCirclePanel1;
        private System.Windows.Forms.TextBox txtContent;
    }
}
