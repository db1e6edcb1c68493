namespace Octopus.UIFramework.Controls
{
    partial class OctopusFlatButton
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.leftImage = new System.Windows.Forms.PictureBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.pnlLeftImage = new System.Windows.Forms.Panel();
            this.pnlColorBar = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblText = new Octopus.UIFramework.Controls.OctopusLabelBase(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.leftImage)).BeginInit();
            this.pnlLeftImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // leftImage
            // 
            this.leftImage.BackColor = System.Drawing.Color.Transparent;
            this.leftImage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.leftImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.leftImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftImage.Location = new System.Drawing.Point(0, 0);
            this.leftImage.Margin = new System.Windows.Forms.Padding(0);
            this.leftImage.Name = "leftImage";
            this.leftImage.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.leftImage.Size = new System.Drawing.Size(45, 44);
            this.leftImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.leftImage.TabIndex = 0;
            this.leftImage.TabStop = false;
            this.leftImage.Click += new System.EventHandler(this.Button_Click);
            this.leftImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flatbutton_MouseClick);
            this.leftImage.MouseEnter += new System.EventHandler(this.flatbutton_MouseEnter);
            this.leftImage.MouseLeave += new System.EventHandler(this.flatbutton_MouseLeave);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnlLeftImage
            // 
            this.pnlLeftImage.Controls.Add(this.pnlColorBar);
            this.pnlLeftImage.Controls.Add(this.leftImage);
            this.pnlLeftImage.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeftImage.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.pnlLeftImage.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftImage.Margin = new System.Windows.Forms.Padding(0);
            this.pnlLeftImage.Name = "pnlLeftImage";
            this.pnlLeftImage.Size = new System.Drawing.Size(45, 44);
            this.pnlLeftImage.TabIndex = 2;
            this.pnlLeftImage.Click += new System.EventHandler(this.Button_Click);
            this.pnlLeftImage.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flatbutton_MouseClick);
            this.pnlLeftImage.MouseEnter += new System.EventHandler(this.flatbutton_MouseEnter);
            this.pnlLeftImage.MouseLeave += new System.EventHandler(this.flatbutton_MouseLeave);
            // 
            // pnlColorBar
            // 
            this.pnlColorBar.BackColor = System.Drawing.Color.FromArgb(32, 149, 242);
            this.pnlColorBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlColorBar.Location = new System.Drawing.Point(0, 0);
            this.pnlColorBar.Name = "pnlColorBar";
            this.pnlColorBar.Size = new System.Drawing.Size(5, 44);
            this.pnlColorBar.TabIndex = 0;
            this.pnlColorBar.Click += new System.EventHandler(this.Button_Click);
            this.pnlColorBar.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flatbutton_MouseClick);
            this.pnlColorBar.MouseEnter += new System.EventHandler(this.flatbutton_MouseEnter);
            this.pnlColorBar.MouseLeave += new System.EventHandler(this.flatbutton_MouseLeave);
            // 
            // lblText
            // 
            this.lblText.AutoEllipsis = true;
            this.lblText.BackColor = System.Drawing.Color.Transparent;
            this.lblText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblText.Location = new System.Drawing.Point(45, 0);
            this.lblText.Margin = new System.Windows.Forms.Padding(0);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(195, 44);
            this.lblText.TabIndex = 1;
            this.lblText.Text = "    OctopusFlatButton";
            this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblText.Click += new System.EventHandler(this.Button_Click);
            this.lblText.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flatbutton_MouseClick);
            this.lblText.MouseEnter += new System.EventHandler(this.flatbutton_MouseEnter);
            this.lblText.MouseLeave += new System.EventHandler(this.flatbutton_MouseLeave);
            // 
            // OctopusFlatButton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.pnlLeftImage);
            this.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DoubleBuffered = true;
            this.Name = "OctopusFlatButton";
            this.Size = new System.Drawing.Size(240, 44);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flatbutton_MouseClick);
            this.MouseEnter += new System.EventHandler(this.flatbutton_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.flatbutton_MouseLeave);
            this.Resize += new System.EventHandler(this.OctopusFlatButton_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.leftImage)).EndInit();
            this.pnlLeftImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private OctopusLabelBase lblText;
        public System.Windows.Forms.PictureBox leftImage;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel pnlLeftImage;
        private System.Windows.Forms.Panel pnlColorBar;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
