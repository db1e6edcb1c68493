using System.Windows.Forms;

namespace Octopus.DataExporter
{
    partial class Form_PluginComponent : UIFramework.Forms.OctopusForm
    {
        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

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
            this.pnlContainer = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            this.pnlContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContainer.Location = new System.Drawing.Point(2, 37);
            this.pnlContainer.Name = "pnlContainer";
            this.pnlContainer.Size = new System.Drawing.Size(796, 661);
            this.pnlContainer.TabIndex = 2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 700);
            this.Controls.Add(this.pnlContainer);
            this.IsShowTitle = true;
            this.MinimumSize = new System.Drawing.Size(800, 700);
            this.Name = "Form_PluginComponent";
            this.Text = "Form_PluginComponent";
            this.Load += new System.EventHandler(this.Form_PluginComponent_Load);
            this.Controls.SetChildIndex(this.pnlContainer, 0);
            this.ResumeLayout(false);
        }

        #endregion

        private Panel pnlContainer;
    }
}
