using System.Windows.Forms;
using Octopus.UIFramework.Forms;
using System.Drawing;
using System.ComponentModel;
namespace Octopus.ScheduledDataExporter
{
    partial class Frm_ScheduledExportingManager
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_ScheduledExportingManager));
            this.xAutoExportConfigManagement1 = new XAutoExportConfigManagement();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_ShowMain = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_exist = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // xAutoExportConfigManagement1
            // 
            this.xAutoExportConfigManagement1.BackColor = System.Drawing.Color.White;
            this.xAutoExportConfigManagement1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xAutoExportConfigManagement1.Location = new System.Drawing.Point(2, 37);
            this.xAutoExportConfigManagement1.Name = "xAutoExportConfigManagement1";
            this.xAutoExportConfigManagement1.Size = new System.Drawing.Size(519, 207);
            this.xAutoExportConfigManagement1.TabIndex = 0;
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon1.BalloonTipTitle = "八爪鱼定时导出工具";
            this.notifyIcon1.Icon = System.Drawing.SystemIcons.Application;
            this.notifyIcon1.Text = "八爪鱼定时导出工具";
            this.notifyIcon1.Visible = true;
            this.notifyIcon1.DoubleClick += new System.EventHandler(this.notifyIcon1_DoubleClick);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ShowMain,
            this.ToolStripMenuItem_exist});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(179, 48);
            // 
            // ToolStripMenuItem_ShowMain
            // 
            this.ToolStripMenuItem_ShowMain.Name = "ToolStripMenuItem_ShowMain";
            this.ToolStripMenuItem_ShowMain.Size = new System.Drawing.Size(178, 22);
            this.ToolStripMenuItem_ShowMain.Text = "显示定时导出工具";
            this.ToolStripMenuItem_ShowMain.Click += new System.EventHandler(this.ToolStripMenuItem_Show_Click);
            // 
            // ToolStripMenuItem_exist
            // 
            this.ToolStripMenuItem_exist.Name = "ToolStripMenuItem_exist";
            this.ToolStripMenuItem_exist.Size = new System.Drawing.Size(178, 22);
            this.ToolStripMenuItem_exist.Text = "退出";
            this.ToolStripMenuItem_exist.Click += new System.EventHandler(this.ToolStripMenuItem_Exit_Click);
            // 
            // Frm_ScheduledExportingManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(523, 246);
            this.Controls.Add(this.xAutoExportConfigManagement1);
            this.Name = "Frm_ScheduledExportingManager";
            this.Text = "Frm_ScheduledExportingManager";
            this.Controls.SetChildIndex(this.xAutoExportConfigManagement1, 0);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        [System.Runtime.InteropServices.DllImport("User32", EntryPoint = "GetCursorPos")]
        public static extern bool GetCursorPos(ref Point lpPoint);
        private XAutoExportConfigManagement xAutoExportConfigManagement1;
        private NotifyIcon notifyIcon1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripMenuItem_ShowMain;
        private ToolStripMenuItem ToolStripMenuItem_exist;
    }
}
