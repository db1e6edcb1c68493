/*
 * Runs a four-page wizard that publishes the runtime's data to a web endpoint: welcome, publish
 * settings, data publishing, then completion. The settings page binds the runtime's schema to a
 * grid, where the user maps source fields to target parameter names, and optionally saves the
 * whole setup through the runtime as a named configuration. The publish page pages data through
 * _runtime.GetDataPaged on a background thread and hands each page to the publisher; the publisher
 * reports back through Display. LoadSchema must run before LoadConfigList, because
 * GetCurrentConfig and SelectConfig both read the _mappingSource table that LoadSchema builds.
 */
using Octopus.UIFramework.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using Octopus.Plugin.Contract;
using Octopus.Resources.Properties;
using System.Text;

namespace Octopus.Plugin.OfficialExport2Web
{
    public  partial class XExportToWebManuallyWizard : UserControl, IResponseRender
    {
        /// <summary>
        /// Column names shared by the mapping DataTable, the grid column lookups, BuildMapping,
        /// GetCurrentConfig and SelectConfig.
        /// </summary>
        private const string sourceFieldString = "SourceField";
        private const string targetFieldString = "TargetField";
        /// <summary>
        /// Message buffer shared by the worker thread, Display and ProcessGetDataFailed; its
        /// contents are copied into txtPublishDataDetail on the UI thread.
        /// </summary>
        private StringBuilder _exportMessage = new StringBuilder();
        private IManualDataExporterRuntime _runtime;
        private List<DataMapping> _mappings;
        private IWebPublisher _publisher;
        private DataTable _mappingSource;
        /// <summary>
        /// Saved configurations returned by the runtime; it is searched for free default names and
        /// shrinks when a configuration is deleted.
        /// </summary>
        private List<ExportSettings> ConfigList;
        /// <summary>
        /// The saved configuration currently chosen in the combo box; SaveConfig uses it to decide
        /// between updating an existing entry and adding a new one.
        /// </summary>
        private ExportSettings SelectedConfig;
        /// <summary>
        /// Deserialized content of SelectedConfig; the publish loop writes the category and user
        /// into it, but only in memory.
        /// </summary>
        private ManualExportSettings SelectedSettings;
        private ILogger Logger;
        public XExportToWebManuallyWizard()
        {
            InitializeComponent();
            // The publisher is created here, so both constructors share it.
            _publisher = new WebPostPublisher();
        }
        /// <summary>
        /// Receives messages from the publisher, which is given this control as its renderer in the
        /// publish loop; null or empty messages are ignored.
        /// </summary>
        public void Display(int code, string message)
        {
            if (string.IsNullOrEmpty(message))
            {
                return;
            }
            else
            {
                _exportMessage.AppendLine(message);
                // Display is reached from the worker thread, so the text box is replaced through
                // Invoke with the whole accumulated buffer; Invoke blocks the caller until the UI
                // thread has done this.
                this.Invoke(new Action(()=> { this.txtPublishDataDetail.Text = _exportMessage.ToString(); }));
            }
        }

        public XExportToWebManuallyWizard(IManualDataExporterRuntime runtime, ILogger logger)
            : this()
        {
            _runtime = runtime;
            this.Logger = logger;
            // The designer leaves SelectedIndex at 1, so the wizard is moved back to the welcome
            // page here.
            this.octopusWizardPage.SelectedTab = this.tabPageWelcome;
        }
        private void LoadSchema()
        {
            // The table is built only once it has rows, so going back to the welcome page and
            // forward again keeps the target fields already typed. An empty schema leaves the
            // table empty, so it is rebuilt on each visit.
            if (_mappingSource == null || _mappingSource.Rows.Count == 0)
            {
                var schema = _runtime.GetSchema();
                _mappingSource = new DataTable();
                _mappingSource.Columns.Add(sourceFieldString, typeof(string));
                _mappingSource.Columns.Add(targetFieldString, typeof(string));
                foreach (var field in schema)
                {
                    DataRow row = _mappingSource.NewRow();
                    row[sourceFieldString] = field.ColumnName;
                    _mappingSource.Rows.Add(row);
                }
                this.dgvParamSetting.DataSource = _mappingSource;
                // Source names come from the schema and are locked; only the target column can be
                // edited in the grid.
                this.dgvParamSetting.Columns[sourceFieldString].ReadOnly = true;
                this.dgvParamSetting.Columns[sourceFieldString].HeaderText = Octopus.Resources.Properties.Resources.SourceDataField;
                this.dgvParamSetting.Columns[targetFieldString].HeaderText = "发布连接对应参数";
            }
        }
        /// <summary>
        /// Acts on whichever page is showing. On the welcome page it loads data and moves on; on
        /// the settings page it checks the input and saves; on the data page it starts the publish
        /// thread.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (this.octopusWizardPage.SelectedTab == this.tabPageWelcome)
            {
                this.btnNext.Enabled = true;
                this.btnPrevious.Enabled = true;
                this.btnCancel.Enabled = true;
                LoadSchema();
                LoadConfigList();
                this.octopusWizardPage.SelectedTab = this.tabPagePublishSetting;
            }
            else if (this.octopusWizardPage.SelectedTab == this.tabPagePublishSetting)
            {
                this.btnNext.Text = Resources.Properties.Resources.Boardcast;
                // Three checks run in order, and each one returns while staying on the page: an
                // address is required, at least one mapping is required, and SaveConfig may refuse
                // an empty configuration name.
                if (string.IsNullOrEmpty(this.txtPublishInterfaceAddress.Text))
                {
                    OctopusMessageBox.Show("设置未完成", "请填写发布地址", MessageType.Yes);
                    return;
                }
                BuildMapping();
                if (_mappings.Count == 0)
                {
                    OctopusMessageBox.Show("设置未完成", string.Format("您没有设置任何导出映射!"), MessageType.Yes);
                    return;
                }
                if (!SaveConfig())
                {
                    return;
                }
                this.octopusWizardPage.SelectedTab = this.tabPagePublishData;
            }
            else if (this.octopusWizardPage.SelectedTab == this.tabPagePublishData)
            {
                lblPublishData.Text = "正在发布数据...";
                //启动发布线程                
                int pageIndex = 1;
                // Used only in the end-of-data checks below; the page size itself is not passed to
                // GetDataPaged.
                int pageSize = 1000;
                int total = 0;
                int received = 0;
                btnNext.Enabled = false;
                btnPrevious.Enabled = false;
                btnCancel.Enabled = false;
                // Captured by the worker so that the broken-sequence message box appears at most
                // once per run.
                bool isShowBrokenSequence = false;
                txtPublishDataDetail.Text = "正在读取数据……";
                // The publish fields are read here, on the UI thread, for the export thread.
                string category = this.txtPublishCategory.Text, user = this.txtPublishUser.Text, address = this.txtPublishInterfaceAddress.Text,
                    password = this.txtPublishPassword.Text, encoding = this.txtIntefaceEncoding.Text;
                Thread runner = new Thread(() =>
                {
                    try
                    {
                        // The buffer is cleared and then seeded with the text box's current text.
                        // Invoke is needed to read the control from this thread.
                        _exportMessage.Remove(0, _exportMessage.Length);
                        this.Invoke(new Action(() => { this._exportMessage.AppendLine(this.txtPublishDataDetail.Text); }));
                        bool completed = false;
                        while (true)
                        {
                            DataTable dt = null;
                            try
                            {
                                // GetDataPaged updates total through ref, so the end-of-data tests
                                // below see the runtime's latest count.
                                dt = _runtime.GetDataPaged(pageIndex, ref total, true);
                            }
                            catch (Exception ex)
                            {
                                Logger.LogError(ex);
                                if (ex is BrokenSequenceException)
                                {
                                    // Integer division decides whether the failed page was past
                                    // the end. With total 2500, 2500/1000 is 2: page 3 stops the
                                    // loop without marking completion, while page 2 is reported,
                                    // skipped and followed by page 3.
                                    if (pageIndex > total / pageSize)
                                    {
                                        break;
                                    }
                                    else
                                    {
                                        this.AppendTextToPanel(string.Format("获取部分数据失败，可能出现了数据断序的问题，导致无法获取到数据,但不影响后续正常的数据导出，请联系客服处理！\r\n"));
                                        if (!isShowBrokenSequence)
                                        {
                                            this.ShowMessageBox("该任务可能出现了数据断序的问题，导致无法获取到数据,但不影响后续正常的数据导出，请联系客服处理！");
                                            isShowBrokenSequence = true;
                                        }
                                        pageIndex++;
                                        continue;
                                    }
                                }
                                // Exception types not matched here fall through with dt still
                                // null, which leads to ProcessGetDataFailed below.
                                if (ex is ServerException)
                                {
                                    ProcessServerException(ex);
                                    break;
                                }
                                if (ex is NetworkException)
                                {
                                    ProcessGetDataFailed();
                                    break;
                                }
                            }
                            // The page number is kept before pageIndex advances, so the completion
                            // test below uses the page just fetched.
                            int currentPage = pageIndex;
                            if (dt != null)
                            {
                                pageIndex++;
                                received += dt.Rows.Count;
                                Dictionary<string, string> postParams = new Dictionary<string, string>();
                                // SelectedSettings is null while the new-config placeholder is selected.
                                if (!string.IsNullOrEmpty(category))
                                {
                                    // Category and user are sent only when non-empty, under the
                                    // keys fid and username.
                                    postParams["fid"] = category;
                                    if (SelectedSettings != null) SelectedSettings.CategoryId = category;
                                }
                                if (!string.IsNullOrEmpty(user))
                                {
                                    postParams["username"] = user;
                                    if (SelectedSettings != null) SelectedSettings.UserName = user;
                                }
                                //异步提交可能会出现发布完成后，程序无响应问题。已经尽量让发布速度平滑。将异步提交改为同步，确保发布进度和时间统计的准确性。
                                _publisher.Publish(dt, _mappings, postParams, address, password, encoding, this);
                                // Errors from Finished are swallowed, so one page's bookkeeping
                                // does not stop the run.
                                try
                                {
                                    _runtime.Finished();
                                }
                                catch { }

                                // The progress line is added to the buffer, and the whole buffer
                                // is then appended to the text box.
                                this.AppendTextToPanel(this._exportMessage.AppendLine(string.Format("已发布{0}条数据!", received)).ToString());
                                // With total 2500, pages 1 and 2 give 1000 and 2000, both below
                                // total, so the loop continues; page 3 gives 3000, which is at
                                // least 2500, so the run is complete.
                                if (total <= currentPage * pageSize)
                                {
                                    completed = true;
                                    break;
                                }
                            }
                            else
                            {
                                this.ProcessGetDataFailed();
                                break;
                            }
                        }
                        // Only a normal end adds the finished message. Runs that stopped on an
                        // error still go on to the completion page below.
                        if (completed)
                        {
                            this.Invoke(new Action(() =>
                            {
                                this._exportMessage.AppendLine("数据发布完成!");
                                this.txtPublishDataDetail.AppendText(_exportMessage.ToString());
                                this.lblPublishData.Text = "数据发布完成";
                            }));
                        }
                        _exportMessage.Remove(0, _exportMessage.Length);
                        Thread.Sleep(1000);
                        this.Invoke(new Action(() =>
                        {
                            btnNext.Enabled = true;
                            btnPrevious.Enabled = true;
                            btnCancel.Enabled = true;
                            btnNext.Text = Resources.Properties.Resources.Finish;
                            // The Next button is rewired to close the form. btnPrevious_Click
                            // undoes this rewiring when the user leaves the completion page.
                            btnNext.Click -= btnNext_Click;
                            btnNext.Click += btnCancel_Click;
                            wizardTipPublishComplete.ClickNext += btnCancel_Click;
                            this.octopusWizardPage.SelectedTab = this.tabPageComplete;
                        }));
                    }
                    catch (Exception ex)
                    {
                        // Any other failure re-enables the buttons and leaves the wizard on the
                        // data page, with the exception message added to the detail text.
                        this.Invoke(new MethodInvoker(() =>
                        {
                            btnNext.Enabled = true;
                            btnPrevious.Enabled = true;
                            btnCancel.Enabled = true;
                            this.txtPublishDataDetail.Text += ex.Message;
                        }
                            ));
                    }
                });
                runner.Start();
            }
        }
        /// <summary>
        /// Writes fixed failure text to the buffer and to the detail box, re-enables the buttons
        /// and changes the completion page's wording. The caller then breaks out of the loop.
        /// </summary>
        private void ProcessGetDataFailed()
        {
            _exportMessage.AppendLine("获取数据遇到网络故障，第1次重试");
            _exportMessage.AppendLine("获取数据遇到网络故障，第2次重试");
            _exportMessage.AppendLine("获取数据遇到网络故障，第3次重试");
            _exportMessage.AppendLine("获取数据遇到网络故障，重试失败，已自动停止");
            _exportMessage.AppendLine("系统已记录您上次发布的节点，您可以通过查看未导出数据列表选择继续发布。");
            this.Invoke(new Action(() =>
            {
                this.txtPublishDataDetail.AppendText(_exportMessage.ToString());
                this.btnNext.Enabled = true;
                this.btnPrevious.Enabled = true;
                this.btnCancel.Enabled = true;
                this.wizardTipPublishComplete.Description = "获取数据遇到网络故障，重试3次失败，已自动停止。请稍后再试\r\n系统已记录您上次发布的节点，您可以通过查看未导出数据列表选择继续发布。";
                this.wizardTipPublishComplete.OperationTip = "发布中断";
            }));
        }
        /// <summary>
        /// Writes directly to the detail box and to the completion page title. It leaves the
        /// buttons alone; the final Invoke in the worker re-enables them.
        /// </summary>
        private void ProcessServerException(Exception ex)
        {
            this.Invoke(new Action(() => 
            {
                this.txtPublishDataDetail.AppendText("获取数据遇到服务端故障，重试失败，已自动停止\r\n");
                this.txtPublishDataDetail.AppendText("系统已记录您上次导出的节点，您可以通过查看未导出数据列表选择继续导出。\r\n");
                this.wizardTipPublishComplete.Description = "获取数据遇到服务端故障，已自动停止。请稍后再试\r\n系统已记录您上次导出的节点，您可以通过查看未导出数据列表选择继续导出。\r\n";
                this.wizardTipPublishComplete.Title = Resources.Properties.Resources.ExportTerminated;
            }));
        }
        private void AppendTextToPanel(string msg)
        {
            // Invoke blocks the worker until the text is appended, so progress lines stay in
            // order.
            this.Invoke(new Action(() =>
            {
                txtPublishDataDetail.AppendText(msg);
            }));
        }
        private void ShowMessageBox(string msg)
        {
            // BeginInvoke keeps the worker thread from waiting on a modal dialog while it keeps
            // publishing.
            this.BeginInvoke(new Action(() =>
            {
                OctopusMessageBox.Show(msg);
            }));
        }        
        /// <summary>
        /// Reverses btnNext_Click page by page.
        /// </summary>
        private void btnPrevious_Click(object sender, EventArgs e)
        {
            if (this.octopusWizardPage.SelectedTab == this.tabPagePublishSetting)
            {
                this.btnPrevious.Enabled = false;
                this.btnNext.Enabled = true;
                this.octopusWizardPage.SelectedTab = this.tabPageWelcome;
            }
            else if (this.octopusWizardPage.SelectedTab == this.tabPagePublishData)
            {
                // The button text set on the settings page is restored when returning to it.
                this.btnNext.Text = Resources.Properties.Resources.NextStep;
                lblPublishData.Text = "发布数据";
                this.btnPrevious.Enabled = true;
                this.btnNext.Enabled = true;
                this.octopusWizardPage.SelectedTab = this.tabPagePublishSetting;
            }
            else if (this.octopusWizardPage.SelectedTab == this.tabPageComplete)
            {
                btnPrevious.Enabled = true;
                btnNext.Enabled = false;
                // Restores the normal Next handler that the publish thread swapped out, and leaves
                // Next disabled on the data page.
                this.btnNext.Click += btnNext_Click;
                this.btnNext.Click -= btnCancel_Click;
                this.wizardTipPublishComplete.ClickNext -= btnCancel_Click;
                this.octopusWizardPage.SelectedTab = this.tabPagePublishData;
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.FindForm().Close();
        }
        private void ClickNext_Click(object sender, EventArgs e)
        {
            // DialogResult is set before closing, so a caller that opened the host form with
            // ShowDialog gets OK.
            this.FindForm().DialogResult = DialogResult.OK;
            this.FindForm().Close();
        }       
        private void BuildMapping()
        {
            // Rebuilt on every call. Rows whose target cell is empty or DBNull, which ToString
            // turns into an empty string, are left out.
            _mappings = new List<DataMapping>();
            foreach (DataRow row in _mappingSource.Rows)
            {
                string sourceField = row[sourceFieldString].ToString();
                string targetField = row[targetFieldString].ToString();
                if (!string.IsNullOrEmpty(targetField))
                {
                    _mappings.Add(new DataMapping()
                    {
                        SourceField = sourceField,
                        TargetField = targetField
                    });
                }
            }
        }
        /// <summary>
        /// Placeholder entry with Id -1 that stands for an unsaved configuration; it is always the
        /// first combo box item.
        /// </summary>
        private ExportSettings NewSetting
        {
            get;
            set;
        }
        private void LoadConfigList()
        {
            this.ConfigList = _runtime.GetSettingsList(ExporterType.WebSiteManual);
            // Creating the placeholder also writes its generated name into txtSaveSetting.
            this.NewSetting = GetCurrentConfig(true);
            this.cmbSavedSetting.Items.Clear();
            this.cmbSavedSetting.Items.Add(this.NewSetting);
            if (ConfigList != null && ConfigList.Count > 0)
            {
                foreach (var conf in ConfigList)
                {
                    this.cmbSavedSetting.Items.Add(conf);
                }
            }
            this.cmbSavedSetting.ValueMember = "Id";
            this.cmbSavedSetting.DisplayMember = "Name";
            // Selecting the placeholder raises SelectedIndexChanged. Its Id is -1, so the delete
            // link is hidden and the save box is unchecked.
            this.cmbSavedSetting.SelectedItem = NewSetting;//默认显示第一条配置
        }
        /// <summary>
        /// Returns false only when saving is checked and the name is blank; when saving is
        /// unchecked it succeeds without storing anything.
        /// </summary>
        private bool SaveConfig()
        {
            if (this.chkSaveSetting.Checked)
            {
                if (string.IsNullOrEmpty(this.txtSaveSetting.Text.Trim()))
                {
                    MessageBox.Show(Resources.Properties.Resources.ConfigNameCannotEmptyRemind);
                    this.txtSaveSetting.Focus();
                    return false;
                }
                ExportSettings currentSetting = GetCurrentConfig();
                // A name matching the selected configuration updates that entry under its Id. Any
                // other name adds a new entry, and the Id returned by the runtime is stored on
                // SelectedConfig.
                if (SelectedConfig != null && SelectedConfig.Name == currentSetting.Name)
                {
                    //修改配置
                    currentSetting.Id = SelectedConfig.Id;
                    _runtime.SaveSettings(currentSetting);
                }
                else
                {
                    //添加新配置
                    SelectedConfig = currentSetting;
                    SelectedConfig.Id = _runtime.SaveSettings(currentSetting);
                }
            }
            return true;
        }

        /// <summary>
        /// Captures the category, address, user, password and non-empty mappings as UTF-8 XML
        /// inside an ExportSettings named after txtSaveSetting.
        /// </summary>
        private ExportSettings GetCurrentConfig(bool newConfig = false)
        {
            ManualExportSettings settings = new ManualExportSettings();
            settings.CategoryId = this.txtPublishCategory.Text;
            settings.ApiAddress = this.txtPublishInterfaceAddress.Text;
            settings.UserName = this.txtPublishUser.Text;
            settings.Password = this.txtPublishPassword.Text;
            settings.Mappings = new List<DataMapping>();
            foreach (DataRow row in _mappingSource.Rows)
            {
                string sourceField = row[sourceFieldString].ToString();
                string targetField = row[targetFieldString].ToString();
                if (!string.IsNullOrEmpty(targetField))
                {
                    settings.Mappings.Add(new DataMapping()
                    {
                        SourceField = sourceField,
                        TargetField = targetField
                    });
                }
            }
            string content = XmlHelper.XmlSerialize(settings, Encoding.UTF8);
            ExportSettings setting = new ExportSettings()
            {
                Name = this.txtSaveSetting.Text.Trim(),
                ConfigType = ExporterType.WebSiteManual,
                Content = content,
            };
            if (newConfig)
            {
                setting.Id = -1;
                int suffix = 1;
                int len = 1000;
                // Finds the lowest unused suffix, compared without regard to case. If NewConfig1
                // and NewConfig2 exist, suffix ends at 3. The bound stops the search once suffix
                // passes 1000.
                while (ConfigList != null && ConfigList.Exists(c => c.Name.Equals(Resources.Properties.Resources.NewConfig + suffix, StringComparison.InvariantCultureIgnoreCase)) && suffix <= len)
                {
                    suffix++;
                }
                setting.Name = Resources.Properties.Resources.NewConfig + suffix;
                this.txtSaveSetting.Text = setting.Name;
            }

            return setting;
        }

        /// <summary>
        /// Fills the form from the selected saved configuration.
        /// </summary>
        private void SelectConfig()
        {
            if (this.cmbSavedSetting.SelectedItem == null)
            {
                this.SelectedConfig = null;
                SelectedSettings = null;
                this.chkSaveSetting.Checked = false;
                this.txtSaveSetting.Text = string.Empty;
                return;
            }
            if (this.cmbSavedSetting.SelectedItem != null)
            {
                ExportSettings selectedConfig = this.cmbSavedSetting.SelectedItem as ExportSettings;
                SelectedConfig = selectedConfig;
                if (SelectedConfig != null)
                {
                    this.lnkDeleteSetting.Visible = true;
                    ManualExportSettings settings = XmlHelper.XmlDeserialize<ManualExportSettings>(SelectedConfig.Content, Encoding.UTF8);
                    SelectedSettings = settings;
                    if (settings != null)
                    {
                        this.txtPublishInterfaceAddress.Text = settings.ApiAddress;
                        this.txtPublishCategory.Text = settings.CategoryId;
                        this.txtPublishUser.Text = settings.UserName;
                        this.txtPublishPassword.Text = settings.Password;
                        // Only rows whose source field has a stored mapping are changed; other
                        // rows keep their current target text.
                        if (settings.Mappings.Count >= 1)
                        {
                            foreach (DataRow row in _mappingSource.Rows)
                            {
                                string sourceField = row[sourceFieldString].ToString();
                                DataMapping mapping = settings.Mappings.Find(m => m.SourceField == sourceField);
                                if (mapping != null)
                                {
                                    row[targetFieldString] = mapping.TargetField;
                                }
                            }
                        }
                    }
                    this.chkSaveSetting.Checked = true;
                    this.txtSaveSetting.Text = SelectedConfig.Name;
                    return;
                }
            }
            // Reached only when the selected item is not an ExportSettings.
            SelectedSettings = null;
        }

        private void cmbSavedSetting_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSavedSetting.SelectedItem == null)
            {
                return;
            }
            ExportSettings selectedConfig = cmbSavedSetting.SelectedItem as ExportSettings;
            if (selectedConfig != null)
            {
                // Saved configurations have Id 0 or more and can be deleted and loaded. The
                // placeholder (-1) only renames the save field and marks its tooltip with an
                // asterisk.
                lnkDeleteSetting.Visible = selectedConfig.Id >= 0;
                if (lnkDeleteSetting.Visible)
                {
                    SelectConfig();
                    this.toolTip1.SetToolTip(this.cmbSavedSetting, selectedConfig.Name);
                }
                else
                {
                    // Switching to the placeholder leaves the fields as they are, so values from
                    // the last loaded configuration stay in place.
                    this.toolTip1.SetToolTip(this.cmbSavedSetting, selectedConfig.Name + "*");
                    this.txtSaveSetting.Text = selectedConfig.Name;
                    this.chkSaveSetting.Checked = false;
                }
            }
        }

        private void lnkDeleteSetting_LinkClicked(object sender, EventArgs e)
        {
            if (cmbSavedSetting.SelectedItem == null)
            {
                return;
            }
            ExportSettings selectedConfig = cmbSavedSetting.SelectedItem as ExportSettings;
            if (selectedConfig != null)
            {
                // The runtime removes by name; the entry is then dropped from the combo box and
                // from ConfigList, and the selection falls back to the placeholder.
                _runtime.RemoveSettings(selectedConfig.Name, ExporterType.WebSiteManual);
                this.cmbSavedSetting.Items.Remove(selectedConfig);
                ConfigList.Remove(selectedConfig);
                this.cmbSavedSetting.SelectedItem = NewSetting;
                this.lnkDeleteSetting.Visible = false;
            }
        }
    }
}
