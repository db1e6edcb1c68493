namespace Octopus.DataExporter.View
{
    partial class SelectFileType
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel_main = new System.Windows.Forms.Panel();
            this.panel_selectTargetType = new System.Windows.Forms.Panel();
            this.Radio_Excel2007 = new Octopus.UIFramework.Controls.OctopusRadioButton();
            this.ordb_Plugin2Manully = new Octopus.UIFramework.Controls.OctopusRadioButton();
            this.ordb_Plugin1Manully = new Octopus.UIFramework.Controls.OctopusRadioButton();
            this.ordb_Plugin2Auto = new Octopus.UIFramework.Controls.OctopusRadioButton();
            this.Radio_Excel2003 = new Octopus.UIFramework.Controls.OctopusRadioButton();
            this.Radio_CSV = new Octopus.UIFramework.Controls.OctopusRadioButton();
            this.ordb_Plugin1Auto = new Octopus.UIFramework.Controls.OctopusRadioButton();
            this.Radio_HTML = new Octopus.UIFramework.Controls.OctopusRadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Radio_AllData = new Octopus.UIFramework.Controls.OctopusRadioButton();
            this.Radio_UnexportedData = new Octopus.UIFramework.Controls.OctopusRadioButton();
            this.Label_ExportLocalData = new Octopus.UIFramework.Controls.OctopusLabel();
            this.octopusLine1 = new Octopus.UIFramework.Controls.OctopusLine();
            this.Label_PleaseChooseExportType = new Octopus.UIFramework.Controls.OctopusLabel();
            this.Button_OK = new Octopus.UIFramework.Controls.OctopusCircleButton();
            this.panel_main.SuspendLayout();
            this.panel_selectTargetType.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_main
            // 
            this.panel_main.Controls.Add(this.panel_selectTargetType);
            this.panel_main.Controls.Add(this.panel1);
            this.panel_main.Controls.Add(this.octopusLine1);
            this.panel_main.Controls.Add(this.Label_PleaseChooseExportType);
            this.panel_main.Controls.Add(this.Button_OK);
            this.panel_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_main.Location = new System.Drawing.Point(0, 0);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(444, 258);
            this.panel_main.TabIndex = 1;
            // 
            // panel_selectTargetType
            // 
            this.panel_selectTargetType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_selectTargetType.Controls.Add(this.Radio_Excel2007);
            this.panel_selectTargetType.Controls.Add(this.ordb_Plugin2Manully);
            this.panel_selectTargetType.Controls.Add(this.ordb_Plugin1Manully);
            this.panel_selectTargetType.Controls.Add(this.ordb_Plugin2Auto);
            this.panel_selectTargetType.Controls.Add(this.Radio_Excel2003);
            this.panel_selectTargetType.Controls.Add(this.Radio_CSV);
            this.panel_selectTargetType.Controls.Add(this.ordb_Plugin1Auto);
            this.panel_selectTargetType.Controls.Add(this.Radio_HTML);
            this.panel_selectTargetType.Location = new System.Drawing.Point(3, 64);
            this.panel_selectTargetType.Name = "panel_selectTargetType";
            this.panel_selectTargetType.Size = new System.Drawing.Size(438, 146);
            this.panel_selectTargetType.TabIndex = 18;
            // 
            // Radio_Excel2007
            // 
            this.Radio_Excel2007.AutoSize = true;
            this.Radio_Excel2007.BackColor = System.Drawing.Color.White;
            this.Radio_Excel2007.Checked = true;
            this.Radio_Excel2007.CustomBackground = true;
            this.Radio_Excel2007.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Radio_Excel2007.GroupName = "";
            this.Radio_Excel2007.Location = new System.Drawing.Point(60, 11);
            this.Radio_Excel2007.Name = "Radio_Excel2007";
            this.Radio_Excel2007.Size = new System.Drawing.Size(85, 17);
            this.Radio_Excel2007.TabIndex = 4;
            this.Radio_Excel2007.TabStop = true;
            this.Radio_Excel2007.Tag = "1";
            this.Radio_Excel2007.Text = "Excel 2007";
            this.Radio_Excel2007.UseStyleColors = false;
            this.Radio_Excel2007.UseVisualStyleBackColor = false;
            // 
            // ordb_Plugin2Manully
            // 
            this.ordb_Plugin2Manully.AutoSize = true;
            this.ordb_Plugin2Manully.BackColor = System.Drawing.Color.White;
            this.ordb_Plugin2Manully.CustomBackground = true;
            this.ordb_Plugin2Manully.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ordb_Plugin2Manully.GroupName = "";
            this.ordb_Plugin2Manully.Location = new System.Drawing.Point(279, 84);
            this.ordb_Plugin2Manully.Name = "ordb_Plugin2Manully";
            this.ordb_Plugin2Manully.Size = new System.Drawing.Size(107, 17);
            this.ordb_Plugin2Manully.TabIndex = 15;
            this.ordb_Plugin2Manully.Tag = "4";
            this.ordb_Plugin2Manully.Text = "导出插件2 手动";
            this.ordb_Plugin2Manully.UseStyleColors = false;
            this.ordb_Plugin2Manully.UseVisualStyleBackColor = false;
            this.ordb_Plugin2Manully.Visible = false;
            // 
            // ordb_Plugin1Manully
            // 
            this.ordb_Plugin1Manully.AutoSize = true;
            this.ordb_Plugin1Manully.BackColor = System.Drawing.Color.White;
            this.ordb_Plugin1Manully.CustomBackground = true;
            this.ordb_Plugin1Manully.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ordb_Plugin1Manully.GroupName = "";
            this.ordb_Plugin1Manully.Location = new System.Drawing.Point(60, 84);
            this.ordb_Plugin1Manully.Name = "ordb_Plugin1Manully";
            this.ordb_Plugin1Manully.Size = new System.Drawing.Size(107, 17);
            this.ordb_Plugin1Manully.TabIndex = 4;
            this.ordb_Plugin1Manully.Tag = "4";
            this.ordb_Plugin1Manully.Text = "导出插件1 手动";
            this.ordb_Plugin1Manully.UseStyleColors = false;
            this.ordb_Plugin1Manully.UseVisualStyleBackColor = false;
            this.ordb_Plugin1Manully.Visible = false;
            this.ordb_Plugin1Manully.CheckedChanged += new System.EventHandler(this.Radio_Database_CheckedChanged);
            // 
            // ordb_Plugin2Auto
            // 
            this.ordb_Plugin2Auto.AutoSize = true;
            this.ordb_Plugin2Auto.BackColor = System.Drawing.Color.White;
            this.ordb_Plugin2Auto.CustomBackground = true;
            this.ordb_Plugin2Auto.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ordb_Plugin2Auto.GroupName = "";
            this.ordb_Plugin2Auto.Location = new System.Drawing.Point(279, 121);
            this.ordb_Plugin2Auto.Name = "ordb_Plugin2Auto";
            this.ordb_Plugin2Auto.Size = new System.Drawing.Size(107, 17);
            this.ordb_Plugin2Auto.TabIndex = 16;
            this.ordb_Plugin2Auto.Tag = "4";
            this.ordb_Plugin2Auto.Text = "导出插件2 自动";
            this.ordb_Plugin2Auto.UseStyleColors = false;
            this.ordb_Plugin2Auto.UseVisualStyleBackColor = false;
            this.ordb_Plugin2Auto.Visible = false;
            // 
            // Radio_Excel2003
            // 
            this.Radio_Excel2003.AutoSize = true;
            this.Radio_Excel2003.BackColor = System.Drawing.Color.White;
            this.Radio_Excel2003.CustomBackground = true;
            this.Radio_Excel2003.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Radio_Excel2003.GroupName = "";
            this.Radio_Excel2003.Location = new System.Drawing.Point(60, 47);
            this.Radio_Excel2003.Name = "Radio_Excel2003";
            this.Radio_Excel2003.Size = new System.Drawing.Size(85, 17);
            this.Radio_Excel2003.TabIndex = 4;
            this.Radio_Excel2003.Tag = "0";
            this.Radio_Excel2003.Text = "Excel 2003";
            this.Radio_Excel2003.UseStyleColors = false;
            this.Radio_Excel2003.UseVisualStyleBackColor = false;
            // 
            // Radio_CSV
            // 
            this.Radio_CSV.AutoSize = true;
            this.Radio_CSV.BackColor = System.Drawing.Color.White;
            this.Radio_CSV.CustomBackground = true;
            this.Radio_CSV.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Radio_CSV.GroupName = "";
            this.Radio_CSV.Location = new System.Drawing.Point(279, 11);
            this.Radio_CSV.Name = "Radio_CSV";
            this.Radio_CSV.Size = new System.Drawing.Size(71, 17);
            this.Radio_CSV.TabIndex = 4;
            this.Radio_CSV.Tag = "2";
            this.Radio_CSV.Text = "CSV文件";
            this.Radio_CSV.UseStyleColors = false;
            this.Radio_CSV.UseVisualStyleBackColor = false;
            // 
            // ordb_Plugin1Auto
            // 
            this.ordb_Plugin1Auto.AutoSize = true;
            this.ordb_Plugin1Auto.BackColor = System.Drawing.Color.White;
            this.ordb_Plugin1Auto.CustomBackground = true;
            this.ordb_Plugin1Auto.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ordb_Plugin1Auto.GroupName = "";
            this.ordb_Plugin1Auto.Location = new System.Drawing.Point(60, 121);
            this.ordb_Plugin1Auto.Name = "ordb_Plugin1Auto";
            this.ordb_Plugin1Auto.Size = new System.Drawing.Size(107, 17);
            this.ordb_Plugin1Auto.TabIndex = 14;
            this.ordb_Plugin1Auto.Tag = "4";
            this.ordb_Plugin1Auto.Text = "导出插件1 自动";
            this.ordb_Plugin1Auto.UseStyleColors = false;
            this.ordb_Plugin1Auto.UseVisualStyleBackColor = false;
            this.ordb_Plugin1Auto.Visible = false;
            // 
            // Radio_HTML
            // 
            this.Radio_HTML.AutoSize = true;
            this.Radio_HTML.BackColor = System.Drawing.Color.White;
            this.Radio_HTML.CustomBackground = true;
            this.Radio_HTML.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Radio_HTML.GroupName = "";
            this.Radio_HTML.Location = new System.Drawing.Point(279, 47);
            this.Radio_HTML.Name = "Radio_HTML";
            this.Radio_HTML.Size = new System.Drawing.Size(82, 17);
            this.Radio_HTML.TabIndex = 4;
            this.Radio_HTML.Tag = "3";
            this.Radio_HTML.Text = "HTML文件";
            this.Radio_HTML.UseStyleColors = false;
            this.Radio_HTML.UseVisualStyleBackColor = false;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.Radio_AllData);
            this.panel1.Controls.Add(this.Radio_UnexportedData);
            this.panel1.Controls.Add(this.Label_ExportLocalData);
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(438, 28);
            this.panel1.TabIndex = 17;
            // 
            // Radio_AllData
            // 
            this.Radio_AllData.AutoSize = true;
            this.Radio_AllData.BackColor = System.Drawing.Color.White;
            this.Radio_AllData.Checked = true;
            this.Radio_AllData.CustomBackground = true;
            this.Radio_AllData.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Radio_AllData.GroupName = "";
            this.Radio_AllData.Location = new System.Drawing.Point(60, 6);
            this.Radio_AllData.Name = "Radio_AllData";
            this.Radio_AllData.Size = new System.Drawing.Size(96, 17);
            this.Radio_AllData.TabIndex = 4;
            this.Radio_AllData.TabStop = true;
            this.Radio_AllData.Tag = "1";
            this.Radio_AllData.Text = "导出所有数据";
            this.Radio_AllData.UseStyleColors = false;
            this.Radio_AllData.UseVisualStyleBackColor = false;
            // 
            // Radio_UnexportedData
            // 
            this.Radio_UnexportedData.AutoSize = true;
            this.Radio_UnexportedData.BackColor = System.Drawing.Color.White;
            this.Radio_UnexportedData.CustomBackground = true;
            this.Radio_UnexportedData.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Radio_UnexportedData.GroupName = "";
            this.Radio_UnexportedData.Location = new System.Drawing.Point(279, 6);
            this.Radio_UnexportedData.Name = "Radio_UnexportedData";
            this.Radio_UnexportedData.Size = new System.Drawing.Size(108, 17);
            this.Radio_UnexportedData.TabIndex = 4;
            this.Radio_UnexportedData.Tag = "2";
            this.Radio_UnexportedData.Text = "导出未导出数据";
            this.Radio_UnexportedData.UseStyleColors = false;
            this.Radio_UnexportedData.UseVisualStyleBackColor = false;
            // 
            // Label_ExportLocalData
            // 
            this.Label_ExportLocalData.AutoSize = true;
            this.Label_ExportLocalData.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Label_ExportLocalData.FontColor = Octopus.UIFramework.OctopusLabelColorStyle.Secondary;
            this.Label_ExportLocalData.FontSize = Octopus.UIFramework.OctopusLabelSize.H5;
            this.Label_ExportLocalData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.Label_ExportLocalData.Location = new System.Drawing.Point(56, 6);
            this.Label_ExportLocalData.Name = "Label_ExportLocalData";
            this.Label_ExportLocalData.Size = new System.Drawing.Size(93, 20);
            this.Label_ExportLocalData.TabIndex = 6;
            this.Label_ExportLocalData.Text = "导出本地数据";
            // 
            // octopusLine1
            // 
            this.octopusLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.octopusLine1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(215)))), ((int)(((byte)(215)))), ((int)(((byte)(219)))));
            this.octopusLine1.Location = new System.Drawing.Point(2, 35);
            this.octopusLine1.MinimumSize = new System.Drawing.Size(300, 1);
            this.octopusLine1.Name = "octopusLine1";
            this.octopusLine1.Size = new System.Drawing.Size(439, 1);
            this.octopusLine1.TabIndex = 5;
            // 
            // Label_PleaseChooseExportType
            // 
            this.Label_PleaseChooseExportType.AutoSize = true;
            this.Label_PleaseChooseExportType.Font = new System.Drawing.Font("Microsoft YaHei UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Label_PleaseChooseExportType.FontColor = Octopus.UIFramework.OctopusLabelColorStyle.Secondary;
            this.Label_PleaseChooseExportType.FontSize = Octopus.UIFramework.OctopusLabelSize.H5;
            this.Label_PleaseChooseExportType.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(80)))), ((int)(((byte)(80)))), ((int)(((byte)(80)))));
            this.Label_PleaseChooseExportType.Location = new System.Drawing.Point(59, 41);
            this.Label_PleaseChooseExportType.Name = "Label_PleaseChooseExportType";
            this.Label_PleaseChooseExportType.Size = new System.Drawing.Size(107, 20);
            this.Label_PleaseChooseExportType.TabIndex = 6;
            this.Label_PleaseChooseExportType.Text = "请选择导出方式";
            // 
            // Button_OK
            // 
            this.Button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.Button_OK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(149)))), ((int)(((byte)(242)))));
            this.Button_OK.BorderSize = 0;
            this.Button_OK.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Button_OK.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.Button_OK.FlatAppearance.BorderSize = 0;
            this.Button_OK.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(117)))), ((int)(((byte)(209)))));
            this.Button_OK.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(117)))), ((int)(((byte)(209)))));
            this.Button_OK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Button_OK.Font = new System.Drawing.Font("微软雅黑", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.Button_OK.ForeColor = System.Drawing.Color.White;
            this.Button_OK.Location = new System.Drawing.Point(148, 216);
            this.Button_OK.Margin = new System.Windows.Forms.Padding(0);
            this.Button_OK.Name = "Button_OK";
            this.Button_OK.Radius = 2;
            this.Button_OK.Size = new System.Drawing.Size(144, 33);
            this.Button_OK.TabIndex = 12;
            this.Button_OK.Text = "确定";
            this.Button_OK.UseVisualStyleBackColor = false;
            this.Button_OK.Click += new System.EventHandler(this.Button_OK_Click);
            // 
            // SelectFileType
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel_main);
            this.Name = "SelectFileType";
            this.Size = new System.Drawing.Size(444, 258);
            this.panel_main.ResumeLayout(false);
            this.panel_main.PerformLayout();
            this.panel_selectTargetType.ResumeLayout(false);
            this.panel_selectTargetType.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_main;
        private Octopus.UIFramework.Controls.OctopusRadioButton Radio_AllData;
        private Octopus.UIFramework.Controls.OctopusRadioButton Radio_UnexportedData;
        private Octopus.UIFramework.Controls.OctopusRadioButton ordb_Plugin1Manully;
        private Octopus.UIFramework.Controls.OctopusRadioButton Radio_Excel2007;
        private Octopus.UIFramework.Controls.OctopusLine octopusLine1;
        private Octopus.UIFramework.Controls.OctopusRadioButton ordb_Plugin2Auto;
        private Octopus.UIFramework.Controls.OctopusRadioButton Radio_Excel2003;
        private Octopus.UIFramework.Controls.OctopusRadioButton ordb_Plugin2Manully;
        private Octopus.UIFramework.Controls.OctopusRadioButton Radio_CSV;
        private Octopus.UIFramework.Controls.OctopusRadioButton ordb_Plugin1Auto;
        private Octopus.UIFramework.Controls.OctopusRadioButton Radio_HTML;
        private Octopus.UIFramework.Controls.OctopusLabel Label_PleaseChooseExportType;
        private Octopus.UIFramework.Controls.OctopusCircleButton Button_OK;
        private Octopus.UIFramework.Controls.OctopusLabel Label_ExportLocalData;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel_selectTargetType;

    }
}
