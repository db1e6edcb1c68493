using Octopus.UIFramework;
using Octopus.UIFramework.Controls;

namespace Octopus.DataExporter
{
    partial class Form_ExportData
    {
        private OctopusLabel Label_DataCount;
        private OctopusLabel Label_DataCountValue;
        private Octopus.UIFramework.Controls.OctopusCircleButton Button_Cancel;
        private OctopusLabel Label_CurrentStatus;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Label_DataCount = new OctopusLabel();
            this.Label_DataCountValue = new OctopusLabel();
            this.Button_Cancel = new OctopusCircleButton();
            this.Label_CurrentStatus = new OctopusLabel();
            this.ProgressBar_Total = new OctopusProgressBar();
            this.SuspendLayout();
            // 
            // Label_DataCount
            // 
            this.Label_DataCount.AutoSize = true;
            this.Label_DataCount.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Label_DataCount.FontColor = OctopusLabelColorStyle.Dark;
            this.Label_DataCount.FontSize = OctopusLabelSize.Mini;
            this.Label_DataCount.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.Label_DataCount.Location = new System.Drawing.Point(12, 45);
            this.Label_DataCount.Name = "Label_DataCount";
            this.Label_DataCount.Size = new System.Drawing.Size(56, 17);
            this.Label_DataCount.TabIndex = 0;
            this.Label_DataCount.Text = "总数据量";
            // 
            // Label_DataCountValue
            // 
            this.Label_DataCountValue.AutoSize = true;
            this.Label_DataCountValue.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Label_DataCountValue.FontColor = OctopusLabelColorStyle.Dark;
            this.Label_DataCountValue.FontSize = OctopusLabelSize.Mini;
            this.Label_DataCountValue.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.Label_DataCountValue.Location = new System.Drawing.Point(72, 45);
            this.Label_DataCountValue.Name = "Label_DataCountValue";
            this.Label_DataCountValue.Size = new System.Drawing.Size(64, 17);
            this.Label_DataCountValue.TabIndex = 0;
            this.Label_DataCountValue.Text = "Loading...";
            // 
            // Button_Cancel
            // 
            this.Button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_Cancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(149)))), ((int)(((byte)(242)))));
            this.Button_Cancel.BorderSize = 0;
            this.Button_Cancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Button_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Button_Cancel.FlatAppearance.BorderSize = 0;
            this.Button_Cancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(117)))), ((int)(((byte)(209)))));
            this.Button_Cancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(117)))), ((int)(((byte)(209)))));
            this.Button_Cancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_Cancel.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Button_Cancel.ForeColor = System.Drawing.Color.White;
            this.Button_Cancel.Location = new System.Drawing.Point(567, 69);
            this.Button_Cancel.Margin = new System.Windows.Forms.Padding(0);
            this.Button_Cancel.Name = "Button_Cancel";
            this.Button_Cancel.Radius = 2;
            this.Button_Cancel.Size = new System.Drawing.Size(74, 33);
            this.Button_Cancel.TabIndex = 11;
            this.Button_Cancel.Text = "取消";
            this.Button_Cancel.UseVisualStyleBackColor = false;
            this.Button_Cancel.Click += new System.EventHandler(this.Button_Cancel_Click);
            // 
            // Label_CurrentStatus
            // 
            this.Label_CurrentStatus.AutoSize = true;
            this.Label_CurrentStatus.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Label_CurrentStatus.FontColor = OctopusLabelColorStyle.Dark;
            this.Label_CurrentStatus.FontSize = OctopusLabelSize.Mini;
            this.Label_CurrentStatus.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.Label_CurrentStatus.Location = new System.Drawing.Point(12, 108);
            this.Label_CurrentStatus.Name = "Label_CurrentStatus";
            this.Label_CurrentStatus.Size = new System.Drawing.Size(64, 17);
            this.Label_CurrentStatus.TabIndex = 0;
            this.Label_CurrentStatus.Text = "Loading...";
            // 
            // ProgressBar_Total
            // 
            this.ProgressBar_Total.BorderRadius = 0;
            this.ProgressBar_Total.ColorStyle = Octopus.UIFramework.OctopusColorStyle.Blue;
            this.ProgressBar_Total.FontSize = Octopus.UIFramework.OctopusProgressBarSize.Small;
            this.ProgressBar_Total.FontWeight = Octopus.UIFramework.OctopusProgressBarWeight.Normal;
            this.ProgressBar_Total.HideProgressText = true;
            this.ProgressBar_Total.Location = new System.Drawing.Point(15, 69);
            this.ProgressBar_Total.Name = "ProgressBar_Total";
            this.ProgressBar_Total.ProgressBarStyle = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.ProgressBar_Total.ProgressSpace = 0;
            this.ProgressBar_Total.Size = new System.Drawing.Size(535, 33);
            this.ProgressBar_Total.TabIndex = 13;
            this.ProgressBar_Total.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Form_ExportData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(682, 143);
            this.Controls.Add(this.ProgressBar_Total);
            this.Controls.Add(this.Button_Cancel);
            this.Controls.Add(this.Label_CurrentStatus);
            this.Controls.Add(this.Label_DataCountValue);
            this.Controls.Add(this.Label_DataCount);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.IsShowTitle = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 143);
            this.Name = "Form_ExportData";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = " ";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ExportData_FormClosing);
            this.Controls.SetChildIndex(this.Label_DataCount, 0);
            this.Controls.SetChildIndex(this.Label_DataCountValue, 0);
            this.Controls.SetChildIndex(this.Label_CurrentStatus, 0);
            this.Controls.SetChildIndex(this.Button_Cancel, 0);
            this.Controls.SetChildIndex(this.ProgressBar_Total, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        private OctopusProgressBar ProgressBar_Total;
    }
}
