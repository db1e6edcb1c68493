using System.Drawing;
using System.Windows.Forms;
namespace Octopus.Plugin.OfficialExport2Web
{
    partial class XExportToWebManuallyWizard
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlExportToWeb = new System.Windows.Forms.Panel();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.octopusWizardPage = new Octopus.UIFramework.Controls.OctopusWizardPage();
            this.tabPageWelcome = new Octopus.UIFramework.Controls.OctopusTabPage();
            this.wizardTipWelcome = new Octopus.Plugin.OfficialExport2Web.XWizardTip();
            this.tabPagePublishSetting = new Octopus.UIFramework.Controls.OctopusTabPage();
            this.pnlPublishSettingBody = new System.Windows.Forms.Panel();
            this.pnlPublishSetting = new System.Windows.Forms.Panel();
            this.pnlExportSettingDetail = new System.Windows.Forms.Panel();
            this.pnlExportSettingDetailBody = new System.Windows.Forms.Panel();
            this.pnlPublishParamSetting = new System.Windows.Forms.Panel();
            this.pnlParamSetting = new System.Windows.Forms.Panel();
            this.dgvParamSetting = new System.Windows.Forms.DataGridView();
            this.pnlPublishParamSettingTitle = new System.Windows.Forms.Panel();
            this.lblParamSetting = new System.Windows.Forms.Label();
            this.pnlPublishCategoryUser = new System.Windows.Forms.Panel();
            this.pnlPublishUser = new System.Windows.Forms.Panel();
            this.pnlPublishUserRight = new System.Windows.Forms.Panel();
            this.txtPublishUser = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.pnlPublishUserLeft = new System.Windows.Forms.Panel();
            this.lblPublishUser = new System.Windows.Forms.Label();
            this.pnlPublishCategory = new System.Windows.Forms.Panel();
            this.txtPublishCategory = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.lblPublishCategory = new System.Windows.Forms.Label();
            this.pnlPublishInterface = new System.Windows.Forms.Panel();
            this.pnlPublishInterfaceEncoding = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtIntefaceEncoding = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblIntefaceEncoding = new System.Windows.Forms.Label();
            this.pnlPublishInterfacePassword = new System.Windows.Forms.Panel();
            this.txtPublishPassword = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.lblPublishPassword = new System.Windows.Forms.Label();
            this.pnlPublishInterfaceAddress = new System.Windows.Forms.Panel();
            this.txtPublishInterfaceAddress = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.lblPublishInterfaceAddress = new System.Windows.Forms.Label();
            this.pnlExportSettingDetailBottom = new System.Windows.Forms.Panel();
            this.pnlSaveSettingRight = new System.Windows.Forms.Panel();
            this.txtSaveSetting = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.pnlSaveSetting = new System.Windows.Forms.Panel();
            this.chkSaveSetting = new Octopus.UIFramework.Controls.OctopusCheckBox();
            this.pnlExportSetting = new System.Windows.Forms.Panel();
            this.pnlExportSettingRight = new System.Windows.Forms.Panel();
            this.lnkDeleteSetting = new System.Windows.Forms.LinkLabel();
            this.pnlExportSettingLeft = new System.Windows.Forms.Panel();
            this.lblSaveSetting = new System.Windows.Forms.Label();
            this.cmbSavedSetting = new Octopus.UIFramework.Controls.OctopusComboBox();
            this.pnlPublishSettingTop = new System.Windows.Forms.Panel();
            this.wizardTitlePublishSetting = new Octopus.Plugin.OfficialExport2Web.XWizardTitle();
            this.tabPagePublishData = new Octopus.UIFramework.Controls.OctopusTabPage();
            this.pnlPublishData = new System.Windows.Forms.Panel();
            this.pnlPublishDataDetailContainer = new System.Windows.Forms.Panel();
            this.pnlPublishDataDetail = new System.Windows.Forms.Panel();
            this.txtPublishDataDetail = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.pnlPublishDataDetailTop = new System.Windows.Forms.Panel();
            this.lblPublishData = new System.Windows.Forms.Label();
            this.pnlPublishDataTop = new System.Windows.Forms.Panel();
            this.wizardTitlePublishData = new Octopus.Plugin.OfficialExport2Web.XWizardTitle();
            this.tabPageComplete = new Octopus.UIFramework.Controls.OctopusTabPage();
            this.wizardTipPublishComplete = new Octopus.Plugin.OfficialExport2Web.XWizardTip();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlExportToWeb.SuspendLayout();
            this.pnlBody.SuspendLayout();
            this.octopusWizardPage.SuspendLayout();
            this.tabPageWelcome.SuspendLayout();
            this.tabPagePublishSetting.SuspendLayout();
            this.pnlPublishSettingBody.SuspendLayout();
            this.pnlPublishSetting.SuspendLayout();
            this.pnlExportSettingDetail.SuspendLayout();
            this.pnlExportSettingDetailBody.SuspendLayout();
            this.pnlPublishParamSetting.SuspendLayout();
            this.pnlParamSetting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParamSetting)).BeginInit();
            this.pnlPublishParamSettingTitle.SuspendLayout();
            this.pnlPublishCategoryUser.SuspendLayout();
            this.pnlPublishUser.SuspendLayout();
            this.pnlPublishUserRight.SuspendLayout();
            this.pnlPublishUserLeft.SuspendLayout();
            this.pnlPublishCategory.SuspendLayout();
            this.pnlPublishInterface.SuspendLayout();
            this.pnlPublishInterfaceEncoding.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlPublishInterfacePassword.SuspendLayout();
            this.pnlPublishInterfaceAddress.SuspendLayout();
            this.pnlExportSettingDetailBottom.SuspendLayout();
            this.pnlSaveSettingRight.SuspendLayout();
            this.pnlSaveSetting.SuspendLayout();
            this.pnlExportSetting.SuspendLayout();
            this.pnlExportSettingRight.SuspendLayout();
            this.pnlExportSettingLeft.SuspendLayout();
            this.pnlPublishSettingTop.SuspendLayout();
            this.tabPagePublishData.SuspendLayout();
            this.pnlPublishData.SuspendLayout();
            this.pnlPublishDataDetailContainer.SuspendLayout();
            this.pnlPublishDataDetail.SuspendLayout();
            this.pnlPublishDataDetailTop.SuspendLayout();
            this.pnlPublishDataTop.SuspendLayout();
            this.tabPageComplete.SuspendLayout();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlExportToWeb
            // 
            this.pnlExportToWeb.Controls.Add(this.pnlBody);
            this.pnlExportToWeb.Controls.Add(this.pnlBottom);
            this.pnlExportToWeb.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExportToWeb.Location = new System.Drawing.Point(0, 0);
            this.pnlExportToWeb.Name = "pnlExportToWeb";
            this.pnlExportToWeb.Size = new System.Drawing.Size(780, 568);
            this.pnlExportToWeb.TabIndex = 0;
            // 
            // pnlBody
            // 
            this.pnlBody.Controls.Add(this.octopusWizardPage);
            this.pnlBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBody.Location = new System.Drawing.Point(0, 0);
            this.pnlBody.Name = "pnlBody";
            this.pnlBody.Size = new System.Drawing.Size(780, 513);
            this.pnlBody.TabIndex = 2;
            // 
            // octopusWizardPage
            // 
            this.octopusWizardPage.BottomBorderColor = System.Drawing.Color.White;
            this.octopusWizardPage.Controls.Add(this.tabPageWelcome);
            this.octopusWizardPage.Controls.Add(this.tabPagePublishSetting);
            this.octopusWizardPage.Controls.Add(this.tabPagePublishData);
            this.octopusWizardPage.Controls.Add(this.tabPageComplete);
            this.octopusWizardPage.CustomBackground = false;
            this.octopusWizardPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.octopusWizardPage.FontSize = Octopus.UIFramework.OctopusTabControlSize.Small;
            this.octopusWizardPage.FontWeight = Octopus.UIFramework.OctopusTabControlWeight.Light;
            this.octopusWizardPage.ItemSize = new System.Drawing.Size(50, 1);
            this.octopusWizardPage.Location = new System.Drawing.Point(0, 0);
            this.octopusWizardPage.Margin = new System.Windows.Forms.Padding(0);
            this.octopusWizardPage.Name = "octopusWizardPage";
            this.octopusWizardPage.SelectedIndex = 1;
            this.octopusWizardPage.ShowToolTips = true;
            this.octopusWizardPage.Size = new System.Drawing.Size(780, 513);
            this.octopusWizardPage.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.octopusWizardPage.TabIndex = 0;
            this.octopusWizardPage.TabItemSize = new System.Drawing.Size(50, 1);
            this.octopusWizardPage.UseStyleColors = false;
            // 
            // tabPageWelcome
            // 
            this.tabPageWelcome.BackColor = System.Drawing.Color.White;
            this.tabPageWelcome.Controls.Add(this.wizardTipWelcome);
            this.tabPageWelcome.CustomBackground = false;
            this.tabPageWelcome.HorizontalScrollbar = false;
            this.tabPageWelcome.HorizontalScrollbarBarColor = false;
            this.tabPageWelcome.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageWelcome.HorizontalScrollbarSize = 10;
            this.tabPageWelcome.Identification = null;
            this.tabPageWelcome.IsAllowClose = false;
            this.tabPageWelcome.IsCloseWithDispose = true;
            this.tabPageWelcome.Location = new System.Drawing.Point(2, 5);
            this.tabPageWelcome.Name = "tabPageWelcome";
            this.tabPageWelcome.Size = new System.Drawing.Size(776, 506);
            this.tabPageWelcome.TabIndex = 0;
            this.tabPageWelcome.Text = "欢迎页面";
            this.tabPageWelcome.ToolTipText = "欢迎页面";
            this.tabPageWelcome.VerticalScrollbar = false;
            this.tabPageWelcome.VerticalScrollbarBarColor = true;
            this.tabPageWelcome.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageWelcome.VerticalScrollbarSize = 10;
            // 
            // wizardTipWelcome
            // 
            this.wizardTipWelcome.BackColor = System.Drawing.Color.White;
            this.wizardTipWelcome.Description = "这个向导用来帮您一步一步的把采集到的数据导入到您的网站中，在点下一步前，请认真阅读下方的注意事项.\r\n\r\n1. 确保将要导入的数据有效性。\r\n2. 确保您拥有要导出数据的版权，否则请不要发布。";
            this.wizardTipWelcome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardTipWelcome.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.wizardTipWelcome.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.wizardTipWelcome.Location = new System.Drawing.Point(0, 0);
            this.wizardTipWelcome.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wizardTipWelcome.Name = "wizardTipWelcome";
            this.wizardTipWelcome.OperationTip = "点击下一步继续";
            this.wizardTipWelcome.Size = new System.Drawing.Size(776, 506);
            this.wizardTipWelcome.TabIndex = 2;
            this.wizardTipWelcome.Title = "数据导出到网站向导";
            // 
            // tabPagePublishSetting
            // 
            this.tabPagePublishSetting.BackColor = System.Drawing.Color.White;
            this.tabPagePublishSetting.Controls.Add(this.pnlPublishSettingBody);
            this.tabPagePublishSetting.CustomBackground = false;
            this.tabPagePublishSetting.HorizontalScrollbar = false;
            this.tabPagePublishSetting.HorizontalScrollbarBarColor = true;
            this.tabPagePublishSetting.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPagePublishSetting.HorizontalScrollbarSize = 10;
            this.tabPagePublishSetting.Identification = null;
            this.tabPagePublishSetting.IsAllowClose = false;
            this.tabPagePublishSetting.IsCloseWithDispose = true;
            this.tabPagePublishSetting.Location = new System.Drawing.Point(2, 5);
            this.tabPagePublishSetting.Name = "tabPagePublishSetting";
            this.tabPagePublishSetting.Size = new System.Drawing.Size(776, 506);
            this.tabPagePublishSetting.TabIndex = 1;
            this.tabPagePublishSetting.Text = "选择数据发布参数设置";
            this.tabPagePublishSetting.ToolTipText = "选择数据发布参数设置";
            this.tabPagePublishSetting.VerticalScrollbar = false;
            this.tabPagePublishSetting.VerticalScrollbarBarColor = true;
            this.tabPagePublishSetting.VerticalScrollbarHighlightOnWheel = false;
            this.tabPagePublishSetting.VerticalScrollbarSize = 10;
            // 
            // pnlPublishSettingBody
            // 
            this.pnlPublishSettingBody.Controls.Add(this.pnlPublishSetting);
            this.pnlPublishSettingBody.Controls.Add(this.pnlPublishSettingTop);
            this.pnlPublishSettingBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPublishSettingBody.Location = new System.Drawing.Point(0, 0);
            this.pnlPublishSettingBody.Name = "pnlPublishSettingBody";
            this.pnlPublishSettingBody.Size = new System.Drawing.Size(776, 506);
            this.pnlPublishSettingBody.TabIndex = 2;
            // 
            // pnlPublishSetting
            // 
            this.pnlPublishSetting.Controls.Add(this.pnlExportSettingDetail);
            this.pnlPublishSetting.Controls.Add(this.pnlExportSetting);
            this.pnlPublishSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPublishSetting.Location = new System.Drawing.Point(0, 70);
            this.pnlPublishSetting.Name = "pnlPublishSetting";
            this.pnlPublishSetting.Padding = new System.Windows.Forms.Padding(20, 0, 10, 0);
            this.pnlPublishSetting.Size = new System.Drawing.Size(776, 436);
            this.pnlPublishSetting.TabIndex = 1;
            // 
            // pnlExportSettingDetail
            // 
            this.pnlExportSettingDetail.Controls.Add(this.pnlExportSettingDetailBody);
            this.pnlExportSettingDetail.Controls.Add(this.pnlExportSettingDetailBottom);
            this.pnlExportSettingDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExportSettingDetail.Location = new System.Drawing.Point(20, 34);
            this.pnlExportSettingDetail.Name = "pnlExportSettingDetail";
            this.pnlExportSettingDetail.Size = new System.Drawing.Size(746, 402);
            this.pnlExportSettingDetail.TabIndex = 1;
            // 
            // pnlExportSettingDetailBody
            // 
            this.pnlExportSettingDetailBody.Controls.Add(this.pnlPublishParamSetting);
            this.pnlExportSettingDetailBody.Controls.Add(this.pnlPublishCategoryUser);
            this.pnlExportSettingDetailBody.Controls.Add(this.pnlPublishInterface);
            this.pnlExportSettingDetailBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExportSettingDetailBody.Location = new System.Drawing.Point(0, 0);
            this.pnlExportSettingDetailBody.Name = "pnlExportSettingDetailBody";
            this.pnlExportSettingDetailBody.Size = new System.Drawing.Size(746, 368);
            this.pnlExportSettingDetailBody.TabIndex = 1;
            // 
            // pnlPublishParamSetting
            // 
            this.pnlPublishParamSetting.Controls.Add(this.pnlParamSetting);
            this.pnlPublishParamSetting.Controls.Add(this.pnlPublishParamSettingTitle);
            this.pnlPublishParamSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPublishParamSetting.Location = new System.Drawing.Point(0, 68);
            this.pnlPublishParamSetting.Name = "pnlPublishParamSetting";
            this.pnlPublishParamSetting.Size = new System.Drawing.Size(746, 300);
            this.pnlPublishParamSetting.TabIndex = 2;
            // 
            // pnlParamSetting
            // 
            this.pnlParamSetting.Controls.Add(this.dgvParamSetting);
            this.pnlParamSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParamSetting.Location = new System.Drawing.Point(0, 30);
            this.pnlParamSetting.Name = "pnlParamSetting";
            this.pnlParamSetting.Size = new System.Drawing.Size(746, 270);
            this.pnlParamSetting.TabIndex = 3;
            // 
            // dgvParamSetting
            // 
            this.dgvParamSetting.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvParamSetting.BackgroundColor = System.Drawing.Color.White;
            this.dgvParamSetting.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvParamSetting.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvParamSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvParamSetting.Location = new System.Drawing.Point(0, 0);
            this.dgvParamSetting.Name = "dgvParamSetting";
            this.dgvParamSetting.RowTemplate.Height = 23;
            this.dgvParamSetting.Size = new System.Drawing.Size(746, 270);
            this.dgvParamSetting.TabIndex = 0;
            // 
            // pnlPublishParamSettingTitle
            // 
            this.pnlPublishParamSettingTitle.Controls.Add(this.lblParamSetting);
            this.pnlPublishParamSettingTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPublishParamSettingTitle.Location = new System.Drawing.Point(0, 0);
            this.pnlPublishParamSettingTitle.Name = "pnlPublishParamSettingTitle";
            this.pnlPublishParamSettingTitle.Size = new System.Drawing.Size(746, 30);
            this.pnlPublishParamSettingTitle.TabIndex = 2;
            // 
            // lblParamSetting
            // 
            this.lblParamSetting.AutoSize = true;
            this.lblParamSetting.Location = new System.Drawing.Point(22, 7);
            this.lblParamSetting.Name = "lblParamSetting";
            this.lblParamSetting.Size = new System.Drawing.Size(56, 17);
            this.lblParamSetting.TabIndex = 0;
            this.lblParamSetting.Text = "参数设置";
            // 
            // pnlPublishCategoryUser
            // 
            this.pnlPublishCategoryUser.Controls.Add(this.pnlPublishUser);
            this.pnlPublishCategoryUser.Controls.Add(this.pnlPublishCategory);
            this.pnlPublishCategoryUser.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPublishCategoryUser.Location = new System.Drawing.Point(0, 34);
            this.pnlPublishCategoryUser.Name = "pnlPublishCategoryUser";
            this.pnlPublishCategoryUser.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.pnlPublishCategoryUser.Size = new System.Drawing.Size(746, 34);
            this.pnlPublishCategoryUser.TabIndex = 1;
            this.pnlPublishCategoryUser.Visible = false;
            // 
            // pnlPublishUser
            // 
            this.pnlPublishUser.Controls.Add(this.pnlPublishUserRight);
            this.pnlPublishUser.Controls.Add(this.pnlPublishUserLeft);
            this.pnlPublishUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPublishUser.Location = new System.Drawing.Point(353, 2);
            this.pnlPublishUser.Name = "pnlPublishUser";
            this.pnlPublishUser.Size = new System.Drawing.Size(393, 30);
            this.pnlPublishUser.TabIndex = 1;
            // 
            // pnlPublishUserRight
            // 
            this.pnlPublishUserRight.Controls.Add(this.txtPublishUser);
            this.pnlPublishUserRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPublishUserRight.Location = new System.Drawing.Point(70, 0);
            this.pnlPublishUserRight.Name = "pnlPublishUserRight";
            this.pnlPublishUserRight.Size = new System.Drawing.Size(323, 30);
            this.pnlPublishUserRight.TabIndex = 1;
            // 
            // txtPublishUser
            // 
            this.txtPublishUser.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.txtPublishUser.BoxText = "";
            this.txtPublishUser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPublishUser.Location = new System.Drawing.Point(0, 0);
            this.txtPublishUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPublishUser.MaxLength = 32767;
            this.txtPublishUser.MinimumSize = new System.Drawing.Size(12, 30);
            this.txtPublishUser.Name = "txtPublishUser";
            this.txtPublishUser.PasswordChar = '\0';
            this.txtPublishUser.ReadOnly = false;
            this.txtPublishUser.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPublishUser.ShowTextWhenNull = true;
            this.txtPublishUser.Size = new System.Drawing.Size(323, 30);
            this.txtPublishUser.TabIndex = 0;
            this.txtPublishUser.TextWhenNull = "";
            // 
            // pnlPublishUserLeft
            // 
            this.pnlPublishUserLeft.Controls.Add(this.lblPublishUser);
            this.pnlPublishUserLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPublishUserLeft.Location = new System.Drawing.Point(0, 0);
            this.pnlPublishUserLeft.Name = "pnlPublishUserLeft";
            this.pnlPublishUserLeft.Size = new System.Drawing.Size(70, 30);
            this.pnlPublishUserLeft.TabIndex = 0;
            // 
            // lblPublishUser
            // 
            this.lblPublishUser.AutoSize = true;
            this.lblPublishUser.Location = new System.Drawing.Point(3, 6);
            this.lblPublishUser.Name = "lblPublishUser";
            this.lblPublishUser.Size = new System.Drawing.Size(56, 17);
            this.lblPublishUser.TabIndex = 0;
            this.lblPublishUser.Text = "发布用户";
            // 
            // pnlPublishCategory
            // 
            this.pnlPublishCategory.Controls.Add(this.txtPublishCategory);
            this.pnlPublishCategory.Controls.Add(this.lblPublishCategory);
            this.pnlPublishCategory.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPublishCategory.Location = new System.Drawing.Point(0, 2);
            this.pnlPublishCategory.Name = "pnlPublishCategory";
            this.pnlPublishCategory.Size = new System.Drawing.Size(353, 30);
            this.pnlPublishCategory.TabIndex = 0;
            // 
            // txtPublishCategory
            // 
            this.txtPublishCategory.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.txtPublishCategory.BoxText = "";
            this.txtPublishCategory.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtPublishCategory.Location = new System.Drawing.Point(91, 0);
            this.txtPublishCategory.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPublishCategory.MaxLength = 32767;
            this.txtPublishCategory.MinimumSize = new System.Drawing.Size(12, 30);
            this.txtPublishCategory.Name = "txtPublishCategory";
            this.txtPublishCategory.PasswordChar = '\0';
            this.txtPublishCategory.ReadOnly = false;
            this.txtPublishCategory.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPublishCategory.ShowTextWhenNull = true;
            this.txtPublishCategory.Size = new System.Drawing.Size(262, 30);
            this.txtPublishCategory.TabIndex = 1;
            this.txtPublishCategory.TextWhenNull = "";
            // 
            // lblPublishCategory
            // 
            this.lblPublishCategory.AutoSize = true;
            this.lblPublishCategory.Location = new System.Drawing.Point(3, 6);
            this.lblPublishCategory.Name = "lblPublishCategory";
            this.lblPublishCategory.Size = new System.Drawing.Size(80, 17);
            this.lblPublishCategory.TabIndex = 0;
            this.lblPublishCategory.Text = "要发布的栏目";
            // 
            // pnlPublishInterface
            // 
            this.pnlPublishInterface.Controls.Add(this.pnlPublishInterfaceEncoding);
            this.pnlPublishInterface.Controls.Add(this.pnlPublishInterfacePassword);
            this.pnlPublishInterface.Controls.Add(this.pnlPublishInterfaceAddress);
            this.pnlPublishInterface.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPublishInterface.Location = new System.Drawing.Point(0, 0);
            this.pnlPublishInterface.Name = "pnlPublishInterface";
            this.pnlPublishInterface.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.pnlPublishInterface.Size = new System.Drawing.Size(746, 34);
            this.pnlPublishInterface.TabIndex = 0;
            // 
            // pnlPublishInterfaceEncoding
            // 
            this.pnlPublishInterfaceEncoding.Controls.Add(this.panel2);
            this.pnlPublishInterfaceEncoding.Controls.Add(this.panel1);
            this.pnlPublishInterfaceEncoding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPublishInterfaceEncoding.Location = new System.Drawing.Point(564, 2);
            this.pnlPublishInterfaceEncoding.Name = "pnlPublishInterfaceEncoding";
            this.pnlPublishInterfaceEncoding.Size = new System.Drawing.Size(182, 30);
            this.pnlPublishInterfaceEncoding.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.txtIntefaceEncoding);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(89, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(93, 30);
            this.panel2.TabIndex = 1;
            // 
            // txtIntefaceEncoding
            // 
            this.txtIntefaceEncoding.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.txtIntefaceEncoding.BoxText = "";
            this.txtIntefaceEncoding.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtIntefaceEncoding.Location = new System.Drawing.Point(0, 0);
            this.txtIntefaceEncoding.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtIntefaceEncoding.MaxLength = 32767;
            this.txtIntefaceEncoding.MinimumSize = new System.Drawing.Size(12, 30);
            this.txtIntefaceEncoding.Name = "txtIntefaceEncoding";
            this.txtIntefaceEncoding.PasswordChar = '\0';
            this.txtIntefaceEncoding.ReadOnly = false;
            this.txtIntefaceEncoding.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtIntefaceEncoding.ShowTextWhenNull = true;
            this.txtIntefaceEncoding.Size = new System.Drawing.Size(93, 30);
            this.txtIntefaceEncoding.TabIndex = 0;
            this.txtIntefaceEncoding.TextWhenNull = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblIntefaceEncoding);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(89, 30);
            this.panel1.TabIndex = 0;
            // 
            // lblIntefaceEncoding
            // 
            this.lblIntefaceEncoding.AutoSize = true;
            this.lblIntefaceEncoding.Location = new System.Drawing.Point(3, 6);
            this.lblIntefaceEncoding.Name = "lblIntefaceEncoding";
            this.lblIntefaceEncoding.Size = new System.Drawing.Size(80, 17);
            this.lblIntefaceEncoding.TabIndex = 0;
            this.lblIntefaceEncoding.Text = "接口编码格式";
            // 
            // pnlPublishInterfacePassword
            // 
            this.pnlPublishInterfacePassword.Controls.Add(this.txtPublishPassword);
            this.pnlPublishInterfacePassword.Controls.Add(this.lblPublishPassword);
            this.pnlPublishInterfacePassword.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPublishInterfacePassword.Location = new System.Drawing.Point(353, 2);
            this.pnlPublishInterfacePassword.Name = "pnlPublishInterfacePassword";
            this.pnlPublishInterfacePassword.Size = new System.Drawing.Size(211, 30);
            this.pnlPublishInterfacePassword.TabIndex = 1;
            // 
            // txtPublishPassword
            // 
            this.txtPublishPassword.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.txtPublishPassword.BoxText = "";
            this.txtPublishPassword.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtPublishPassword.Location = new System.Drawing.Point(65, 0);
            this.txtPublishPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPublishPassword.MaxLength = 32767;
            this.txtPublishPassword.MinimumSize = new System.Drawing.Size(12, 30);
            this.txtPublishPassword.Name = "txtPublishPassword";
            this.txtPublishPassword.PasswordChar = '\0';
            this.txtPublishPassword.ReadOnly = false;
            this.txtPublishPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPublishPassword.ShowTextWhenNull = true;
            this.txtPublishPassword.Size = new System.Drawing.Size(146, 30);
            this.txtPublishPassword.TabIndex = 1;
            this.txtPublishPassword.TextWhenNull = "";
            // 
            // lblPublishPassword
            // 
            this.lblPublishPassword.AutoSize = true;
            this.lblPublishPassword.Location = new System.Drawing.Point(3, 7);
            this.lblPublishPassword.Name = "lblPublishPassword";
            this.lblPublishPassword.Size = new System.Drawing.Size(56, 17);
            this.lblPublishPassword.TabIndex = 0;
            this.lblPublishPassword.Text = "发布密码";
            // 
            // pnlPublishInterfaceAddress
            // 
            this.pnlPublishInterfaceAddress.Controls.Add(this.txtPublishInterfaceAddress);
            this.pnlPublishInterfaceAddress.Controls.Add(this.lblPublishInterfaceAddress);
            this.pnlPublishInterfaceAddress.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPublishInterfaceAddress.Location = new System.Drawing.Point(0, 2);
            this.pnlPublishInterfaceAddress.Name = "pnlPublishInterfaceAddress";
            this.pnlPublishInterfaceAddress.Size = new System.Drawing.Size(353, 30);
            this.pnlPublishInterfaceAddress.TabIndex = 0;
            // 
            // txtPublishInterfaceAddress
            // 
            this.txtPublishInterfaceAddress.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.txtPublishInterfaceAddress.BoxText = "";
            this.txtPublishInterfaceAddress.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtPublishInterfaceAddress.Location = new System.Drawing.Point(91, 0);
            this.txtPublishInterfaceAddress.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPublishInterfaceAddress.MaxLength = 32767;
            this.txtPublishInterfaceAddress.MinimumSize = new System.Drawing.Size(12, 30);
            this.txtPublishInterfaceAddress.Name = "txtPublishInterfaceAddress";
            this.txtPublishInterfaceAddress.PasswordChar = '\0';
            this.txtPublishInterfaceAddress.ReadOnly = false;
            this.txtPublishInterfaceAddress.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPublishInterfaceAddress.ShowTextWhenNull = true;
            this.txtPublishInterfaceAddress.Size = new System.Drawing.Size(262, 30);
            this.txtPublishInterfaceAddress.TabIndex = 1;
            this.txtPublishInterfaceAddress.TextWhenNull = "";
            // 
            // lblPublishInterfaceAddress
            // 
            this.lblPublishInterfaceAddress.AutoSize = true;
            this.lblPublishInterfaceAddress.Location = new System.Drawing.Point(3, 6);
            this.lblPublishInterfaceAddress.Name = "lblPublishInterfaceAddress";
            this.lblPublishInterfaceAddress.Size = new System.Drawing.Size(80, 17);
            this.lblPublishInterfaceAddress.TabIndex = 0;
            this.lblPublishInterfaceAddress.Text = "发布接口地址";
            // 
            // pnlExportSettingDetailBottom
            // 
            this.pnlExportSettingDetailBottom.Controls.Add(this.pnlSaveSettingRight);
            this.pnlExportSettingDetailBottom.Controls.Add(this.pnlSaveSetting);
            this.pnlExportSettingDetailBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlExportSettingDetailBottom.Location = new System.Drawing.Point(0, 368);
            this.pnlExportSettingDetailBottom.Name = "pnlExportSettingDetailBottom";
            this.pnlExportSettingDetailBottom.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.pnlExportSettingDetailBottom.Size = new System.Drawing.Size(746, 34);
            this.pnlExportSettingDetailBottom.TabIndex = 0;
            // 
            // pnlSaveSettingRight
            // 
            this.pnlSaveSettingRight.Controls.Add(this.txtSaveSetting);
            this.pnlSaveSettingRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSaveSettingRight.Location = new System.Drawing.Point(96, 2);
            this.pnlSaveSettingRight.Name = "pnlSaveSettingRight";
            this.pnlSaveSettingRight.Size = new System.Drawing.Size(650, 30);
            this.pnlSaveSettingRight.TabIndex = 1;
            // 
            // txtSaveSetting
            // 
            this.txtSaveSetting.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.txtSaveSetting.BoxText = "";
            this.txtSaveSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSaveSetting.Location = new System.Drawing.Point(0, 0);
            this.txtSaveSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtSaveSetting.MaxLength = 32767;
            this.txtSaveSetting.MinimumSize = new System.Drawing.Size(12, 30);
            this.txtSaveSetting.Name = "txtSaveSetting";
            this.txtSaveSetting.PasswordChar = '\0';
            this.txtSaveSetting.ReadOnly = false;
            this.txtSaveSetting.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSaveSetting.ShowTextWhenNull = true;
            this.txtSaveSetting.Size = new System.Drawing.Size(650, 30);
            this.txtSaveSetting.TabIndex = 0;
            this.txtSaveSetting.TextWhenNull = "";
            // 
            // pnlSaveSetting
            // 
            this.pnlSaveSetting.Controls.Add(this.chkSaveSetting);
            this.pnlSaveSetting.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSaveSetting.Location = new System.Drawing.Point(0, 2);
            this.pnlSaveSetting.Name = "pnlSaveSetting";
            this.pnlSaveSetting.Size = new System.Drawing.Size(96, 30);
            this.pnlSaveSetting.TabIndex = 0;
            // 
            // chkSaveSetting
            // 
            this.chkSaveSetting.BackColor = System.Drawing.Color.White;
            this.chkSaveSetting.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.chkSaveSetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(85)))), ((int)(((byte)(85)))), ((int)(((byte)(85)))));
            this.chkSaveSetting.Location = new System.Drawing.Point(2, 5);
            this.chkSaveSetting.Name = "chkSaveSetting";
            this.chkSaveSetting.OctopusAutoSize = true;
            this.chkSaveSetting.Size = new System.Drawing.Size(75, 21);
            this.chkSaveSetting.TabIndex = 0;
            this.chkSaveSetting.Text = "保存配置";
            this.chkSaveSetting.UseVisualStyleBackColor = false;
            this.chkSaveSetting.Value = "";
            // 
            // pnlExportSetting
            // 
            this.pnlExportSetting.Controls.Add(this.pnlExportSettingRight);
            this.pnlExportSetting.Controls.Add(this.pnlExportSettingLeft);
            this.pnlExportSetting.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlExportSetting.Location = new System.Drawing.Point(20, 0);
            this.pnlExportSetting.Name = "pnlExportSetting";
            this.pnlExportSetting.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
            this.pnlExportSetting.Size = new System.Drawing.Size(746, 34);
            this.pnlExportSetting.TabIndex = 0;
            // 
            // pnlExportSettingRight
            // 
            this.pnlExportSettingRight.Controls.Add(this.lnkDeleteSetting);
            this.pnlExportSettingRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExportSettingRight.Location = new System.Drawing.Point(353, 2);
            this.pnlExportSettingRight.Name = "pnlExportSettingRight";
            this.pnlExportSettingRight.Size = new System.Drawing.Size(393, 30);
            this.pnlExportSettingRight.TabIndex = 1;
            // 
            // lnkDeleteSetting
            // 
            this.lnkDeleteSetting.AutoSize = true;
            this.lnkDeleteSetting.Location = new System.Drawing.Point(6, 7);
            this.lnkDeleteSetting.Name = "lnkDeleteSetting";
            this.lnkDeleteSetting.Size = new System.Drawing.Size(56, 17);
            this.lnkDeleteSetting.TabIndex = 0;
            this.lnkDeleteSetting.TabStop = true;
            this.lnkDeleteSetting.Text = "删除配置";
            this.lnkDeleteSetting.Visible = false;
            this.lnkDeleteSetting.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkDeleteSetting_LinkClicked);
            // 
            // pnlExportSettingLeft
            // 
            this.pnlExportSettingLeft.Controls.Add(this.lblSaveSetting);
            this.pnlExportSettingLeft.Controls.Add(this.cmbSavedSetting);
            this.pnlExportSettingLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlExportSettingLeft.Location = new System.Drawing.Point(0, 2);
            this.pnlExportSettingLeft.Name = "pnlExportSettingLeft";
            this.pnlExportSettingLeft.Size = new System.Drawing.Size(353, 30);
            this.pnlExportSettingLeft.TabIndex = 0;
            // 
            // lblSaveSetting
            // 
            this.lblSaveSetting.AutoSize = true;
            this.lblSaveSetting.Location = new System.Drawing.Point(3, 7);
            this.lblSaveSetting.Name = "lblSaveSetting";
            this.lblSaveSetting.Size = new System.Drawing.Size(80, 17);
            this.lblSaveSetting.TabIndex = 1;
            this.lblSaveSetting.Text = "已保存的配置";
            // 
            // cmbSavedSetting
            // 
            this.cmbSavedSetting.Dock = System.Windows.Forms.DockStyle.Right;
            this.cmbSavedSetting.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSavedSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSavedSetting.FontSize = Octopus.UIFramework.OctopusLinkSize.Small;
            this.cmbSavedSetting.FontWeight = Octopus.UIFramework.OctopusLinkWeight.Regular;
            this.cmbSavedSetting.Location = new System.Drawing.Point(91, 0);
            this.cmbSavedSetting.Name = "cmbSavedSetting";
            this.cmbSavedSetting.Size = new System.Drawing.Size(262, 27);
            this.cmbSavedSetting.TabIndex = 0;
            this.cmbSavedSetting.SelectedIndexChanged += new System.EventHandler(this.cmbSavedSetting_SelectedIndexChanged);
            // 
            // pnlPublishSettingTop
            // 
            this.pnlPublishSettingTop.Controls.Add(this.wizardTitlePublishSetting);
            this.pnlPublishSettingTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPublishSettingTop.Location = new System.Drawing.Point(0, 0);
            this.pnlPublishSettingTop.Name = "pnlPublishSettingTop";
            this.pnlPublishSettingTop.Size = new System.Drawing.Size(776, 70);
            this.pnlPublishSettingTop.TabIndex = 0;
            // 
            // wizardTitlePublishSetting
            // 
            this.wizardTitlePublishSetting.BackColor = System.Drawing.Color.White;
            this.wizardTitlePublishSetting.Description = "指定发布连接，并设置发布连接所有参数对应得数据字段";
            this.wizardTitlePublishSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardTitlePublishSetting.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.wizardTitlePublishSetting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.wizardTitlePublishSetting.Location = new System.Drawing.Point(0, 0);
            this.wizardTitlePublishSetting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wizardTitlePublishSetting.Name = "wizardTitlePublishSetting";
            this.wizardTitlePublishSetting.Size = new System.Drawing.Size(776, 70);
            this.wizardTitlePublishSetting.TabIndex = 0;
            this.wizardTitlePublishSetting.Title = "选择数据参数发布设置";
            // 
            // tabPagePublishData
            // 
            this.tabPagePublishData.BackColor = System.Drawing.Color.White;
            this.tabPagePublishData.Controls.Add(this.pnlPublishData);
            this.tabPagePublishData.CustomBackground = false;
            this.tabPagePublishData.HorizontalScrollbar = false;
            this.tabPagePublishData.HorizontalScrollbarBarColor = true;
            this.tabPagePublishData.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPagePublishData.HorizontalScrollbarSize = 10;
            this.tabPagePublishData.Identification = null;
            this.tabPagePublishData.IsAllowClose = false;
            this.tabPagePublishData.IsCloseWithDispose = true;
            this.tabPagePublishData.Location = new System.Drawing.Point(2, 5);
            this.tabPagePublishData.Name = "tabPagePublishData";
            this.tabPagePublishData.Size = new System.Drawing.Size(776, 506);
            this.tabPagePublishData.TabIndex = 2;
            this.tabPagePublishData.Text = "发布数据";
            this.tabPagePublishData.ToolTipText = "发布数据";
            this.tabPagePublishData.VerticalScrollbar = false;
            this.tabPagePublishData.VerticalScrollbarBarColor = true;
            this.tabPagePublishData.VerticalScrollbarHighlightOnWheel = false;
            this.tabPagePublishData.VerticalScrollbarSize = 10;
            // 
            // pnlPublishData
            // 
            this.pnlPublishData.Controls.Add(this.pnlPublishDataDetailContainer);
            this.pnlPublishData.Controls.Add(this.pnlPublishDataTop);
            this.pnlPublishData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPublishData.Location = new System.Drawing.Point(0, 0);
            this.pnlPublishData.Name = "pnlPublishData";
            this.pnlPublishData.Size = new System.Drawing.Size(776, 506);
            this.pnlPublishData.TabIndex = 2;
            // 
            // pnlPublishDataDetailContainer
            // 
            this.pnlPublishDataDetailContainer.Controls.Add(this.pnlPublishDataDetail);
            this.pnlPublishDataDetailContainer.Controls.Add(this.pnlPublishDataDetailTop);
            this.pnlPublishDataDetailContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPublishDataDetailContainer.Location = new System.Drawing.Point(0, 70);
            this.pnlPublishDataDetailContainer.Name = "pnlPublishDataDetailContainer";
            this.pnlPublishDataDetailContainer.Padding = new System.Windows.Forms.Padding(20, 0, 10, 0);
            this.pnlPublishDataDetailContainer.Size = new System.Drawing.Size(776, 436);
            this.pnlPublishDataDetailContainer.TabIndex = 1;
            // 
            // pnlPublishDataDetail
            // 
            this.pnlPublishDataDetail.Controls.Add(this.txtPublishDataDetail);
            this.pnlPublishDataDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPublishDataDetail.Location = new System.Drawing.Point(20, 30);
            this.pnlPublishDataDetail.Name = "pnlPublishDataDetail";
            this.pnlPublishDataDetail.Size = new System.Drawing.Size(746, 406);
            this.pnlPublishDataDetail.TabIndex = 1;
            // 
            // txtPublishDataDetail
            // 
            this.txtPublishDataDetail.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.txtPublishDataDetail.BoxText = "";
            this.txtPublishDataDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtPublishDataDetail.Location = new System.Drawing.Point(0, 0);
            this.txtPublishDataDetail.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPublishDataDetail.MaxLength = 32767;
            this.txtPublishDataDetail.MinimumSize = new System.Drawing.Size(12, 41);
            this.txtPublishDataDetail.Multiline = true;
            this.txtPublishDataDetail.Name = "txtPublishDataDetail";
            this.txtPublishDataDetail.PasswordChar = '\0';
            this.txtPublishDataDetail.ReadOnly = false;
            this.txtPublishDataDetail.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtPublishDataDetail.ShowTextWhenNull = true;
            this.txtPublishDataDetail.Size = new System.Drawing.Size(746, 406);
            this.txtPublishDataDetail.TabIndex = 0;
            this.txtPublishDataDetail.TextWhenNull = "";
            // 
            // pnlPublishDataDetailTop
            // 
            this.pnlPublishDataDetailTop.Controls.Add(this.lblPublishData);
            this.pnlPublishDataDetailTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPublishDataDetailTop.Location = new System.Drawing.Point(20, 0);
            this.pnlPublishDataDetailTop.Name = "pnlPublishDataDetailTop";
            this.pnlPublishDataDetailTop.Size = new System.Drawing.Size(746, 30);
            this.pnlPublishDataDetailTop.TabIndex = 0;
            // 
            // lblPublishData
            // 
            this.lblPublishData.AutoSize = true;
            this.lblPublishData.Location = new System.Drawing.Point(3, 7);
            this.lblPublishData.Name = "lblPublishData";
            this.lblPublishData.Size = new System.Drawing.Size(56, 17);
            this.lblPublishData.TabIndex = 0;
            this.lblPublishData.Text = "发布数据";
            // 
            // pnlPublishDataTop
            // 
            this.pnlPublishDataTop.Controls.Add(this.wizardTitlePublishData);
            this.pnlPublishDataTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPublishDataTop.Location = new System.Drawing.Point(0, 0);
            this.pnlPublishDataTop.Name = "pnlPublishDataTop";
            this.pnlPublishDataTop.Size = new System.Drawing.Size(776, 70);
            this.pnlPublishDataTop.TabIndex = 0;
            // 
            // wizardTitlePublishData
            // 
            this.wizardTitlePublishData.BackColor = System.Drawing.Color.White;
            this.wizardTitlePublishData.Description = "发布配置完成，点击发布将数据发布到您的网站";
            this.wizardTitlePublishData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardTitlePublishData.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.wizardTitlePublishData.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.wizardTitlePublishData.Location = new System.Drawing.Point(0, 0);
            this.wizardTitlePublishData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wizardTitlePublishData.Name = "wizardTitlePublishData";
            this.wizardTitlePublishData.Size = new System.Drawing.Size(776, 70);
            this.wizardTitlePublishData.TabIndex = 0;
            this.wizardTitlePublishData.Title = "发布数据";
            // 
            // tabPageComplete
            // 
            this.tabPageComplete.BackColor = System.Drawing.Color.White;
            this.tabPageComplete.Controls.Add(this.wizardTipPublishComplete);
            this.tabPageComplete.CustomBackground = false;
            this.tabPageComplete.HorizontalScrollbar = false;
            this.tabPageComplete.HorizontalScrollbarBarColor = true;
            this.tabPageComplete.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageComplete.HorizontalScrollbarSize = 10;
            this.tabPageComplete.Identification = null;
            this.tabPageComplete.IsAllowClose = false;
            this.tabPageComplete.IsCloseWithDispose = true;
            this.tabPageComplete.Location = new System.Drawing.Point(2, 5);
            this.tabPageComplete.Name = "tabPageComplete";
            this.tabPageComplete.Size = new System.Drawing.Size(776, 506);
            this.tabPageComplete.TabIndex = 3;
            this.tabPageComplete.Text = "发布完成";
            this.tabPageComplete.ToolTipText = "发布完成";
            this.tabPageComplete.VerticalScrollbar = false;
            this.tabPageComplete.VerticalScrollbarBarColor = true;
            this.tabPageComplete.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageComplete.VerticalScrollbarSize = 10;
            // 
            // wizardTipPublishComplete
            // 
            this.wizardTipPublishComplete.BackColor = System.Drawing.Color.White;
            this.wizardTipPublishComplete.Description = "数据已发布到目录网站，点击完成退出发布向导.";
            this.wizardTipPublishComplete.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardTipPublishComplete.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.wizardTipPublishComplete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.wizardTipPublishComplete.Location = new System.Drawing.Point(0, 0);
            this.wizardTipPublishComplete.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wizardTipPublishComplete.Name = "wizardTipPublishComplete";
            this.wizardTipPublishComplete.OperationTip = "点击完成";
            this.wizardTipPublishComplete.Size = new System.Drawing.Size(776, 506);
            this.wizardTipPublishComplete.TabIndex = 2;
            this.wizardTipPublishComplete.Title = "发布完成";
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.pnlBottom.Controls.Add(this.btnPrevious);
            this.pnlBottom.Controls.Add(this.btnNext);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 513);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(780, 55);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.btnCancel.Location = new System.Drawing.Point(676, 14);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 30);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "取消";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevious.BackColor = System.Drawing.Color.White;
            this.btnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.btnPrevious.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.btnPrevious.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.btnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPrevious.Image = global::Octopus.Plugin.OfficialExport2Web.Properties.Resources.arrow_left_icon;
            this.btnPrevious.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrevious.Location = new System.Drawing.Point(476, 14);
            this.btnPrevious.Margin = new System.Windows.Forms.Padding(0);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(90, 30);
            this.btnPrevious.TabIndex = 3;
            this.btnPrevious.Text = "上一步";
            this.btnPrevious.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrevious.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnPrevious.UseVisualStyleBackColor = false;
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNext.BackColor = System.Drawing.Color.White;
            this.btnNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.btnNext.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.btnNext.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(240)))));
            this.btnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNext.Image = global::Octopus.Plugin.OfficialExport2Web.Properties.Resources.arrowRightIcon;
            this.btnNext.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnNext.Location = new System.Drawing.Point(576, 14);
            this.btnNext.Margin = new System.Windows.Forms.Padding(2);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 30);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = "下一步";
            this.btnNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnNext.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // XExportToWebManuallyWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlExportToWeb);
            this.Font = new System.Drawing.Font("Microsoft YaHei UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "XExportToWebManuallyWizard";
            this.Size = new System.Drawing.Size(780, 568);
            this.pnlExportToWeb.ResumeLayout(false);
            this.pnlBody.ResumeLayout(false);
            this.octopusWizardPage.ResumeLayout(false);
            this.tabPageWelcome.ResumeLayout(false);
            this.tabPagePublishSetting.ResumeLayout(false);
            this.pnlPublishSettingBody.ResumeLayout(false);
            this.pnlPublishSetting.ResumeLayout(false);
            this.pnlExportSettingDetail.ResumeLayout(false);
            this.pnlExportSettingDetailBody.ResumeLayout(false);
            this.pnlPublishParamSetting.ResumeLayout(false);
            this.pnlParamSetting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParamSetting)).EndInit();
            this.pnlPublishParamSettingTitle.ResumeLayout(false);
            this.pnlPublishParamSettingTitle.PerformLayout();
            this.pnlPublishCategoryUser.ResumeLayout(false);
            this.pnlPublishUser.ResumeLayout(false);
            this.pnlPublishUserRight.ResumeLayout(false);
            this.pnlPublishUserLeft.ResumeLayout(false);
            this.pnlPublishUserLeft.PerformLayout();
            this.pnlPublishCategory.ResumeLayout(false);
            this.pnlPublishCategory.PerformLayout();
            this.pnlPublishInterface.ResumeLayout(false);
            this.pnlPublishInterfaceEncoding.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlPublishInterfacePassword.ResumeLayout(false);
            this.pnlPublishInterfacePassword.PerformLayout();
            this.pnlPublishInterfaceAddress.ResumeLayout(false);
            this.pnlPublishInterfaceAddress.PerformLayout();
            this.pnlExportSettingDetailBottom.ResumeLayout(false);
            this.pnlSaveSettingRight.ResumeLayout(false);
            this.pnlSaveSetting.ResumeLayout(false);
            this.pnlSaveSetting.PerformLayout();
            this.pnlExportSetting.ResumeLayout(false);
            this.pnlExportSettingRight.ResumeLayout(false);
            this.pnlExportSettingRight.PerformLayout();
            this.pnlExportSettingLeft.ResumeLayout(false);
            this.pnlExportSettingLeft.PerformLayout();
            this.pnlPublishSettingTop.ResumeLayout(false);
            this.tabPagePublishData.ResumeLayout(false);
            this.pnlPublishData.ResumeLayout(false);
            this.pnlPublishDataDetailContainer.ResumeLayout(false);
            this.pnlPublishDataDetail.ResumeLayout(false);
            this.pnlPublishDataDetailTop.ResumeLayout(false);
            this.pnlPublishDataDetailTop.PerformLayout();
            this.pnlPublishDataTop.ResumeLayout(false);
            this.tabPageComplete.ResumeLayout(false);
            this.pnlBottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        private Panel pnlExportToWeb;
        private Octopus.UIFramework.Controls.OctopusWizardPage octopusWizardPage;
        private Octopus.UIFramework.Controls.OctopusTabPage tabPageWelcome;
        private Octopus.UIFramework.Controls.OctopusTabPage tabPagePublishSetting;
        private Octopus.UIFramework.Controls.OctopusTabPage tabPagePublishData;
        private Octopus.UIFramework.Controls.OctopusTabPage tabPageComplete;
        private Panel pnlBody;
        private Panel pnlBottom;
        private Button btnCancel;
        private Button btnPrevious;
        private Button btnNext;
        private XWizardTip wizardTipWelcome;
        private XWizardTip wizardTipPublishComplete;
        private Panel pnlPublishSettingBody;
        private Panel pnlPublishSettingTop;
        private XWizardTitle wizardTitlePublishSetting;
        private Panel pnlPublishSetting;
        private Panel pnlExportSetting;
        private Panel pnlExportSettingRight;
        private Panel pnlExportSettingLeft;
        private Octopus.UIFramework.Controls.OctopusComboBox cmbSavedSetting;
        private Label lblSaveSetting;
        private LinkLabel lnkDeleteSetting;
        private Panel pnlExportSettingDetail;
        private Panel pnlExportSettingDetailBottom;
        private Panel pnlExportSettingDetailBody;
        private Panel pnlPublishInterface;
        private Panel pnlPublishInterfaceEncoding;
        private Panel pnlPublishInterfaceAddress;
        private Label lblPublishInterfaceAddress;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtPublishInterfaceAddress;
        private Label lblIntefaceEncoding;
        private Panel panel2;
        private Panel panel1;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtIntefaceEncoding;
        private Panel pnlPublishCategoryUser;
        private Panel pnlPublishCategory;
        private Panel pnlPublishUser;
        private Label lblPublishCategory;
        private Panel pnlPublishUserLeft;
        private Panel pnlPublishUserRight;
        private Label lblPublishUser;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtPublishUser;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtPublishCategory;
        private Panel pnlPublishInterfacePassword;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtPublishPassword;
        private Label lblPublishPassword;
        private Panel pnlPublishParamSetting;
        private Panel pnlPublishParamSettingTitle;
        private Label lblParamSetting;
        private Panel pnlParamSetting;
        private DataGridView dgvParamSetting;
        private ToolTip toolTip1;
        private Panel pnlSaveSetting;
        private Panel pnlSaveSettingRight;
        private Octopus.UIFramework.Controls.OctopusCheckBox chkSaveSetting;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtSaveSetting;
        private Panel pnlPublishData;
        private Panel pnlPublishDataTop;
        private XWizardTitle wizardTitlePublishData;
        private Panel pnlPublishDataDetailContainer;
        private Panel pnlPublishDataDetailTop;
        private Label lblPublishData;
        private Panel pnlPublishDataDetail;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtPublishDataDetail;
    }
}
