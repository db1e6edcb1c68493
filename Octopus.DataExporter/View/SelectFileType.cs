/*
 * Lets the user choose how a task's data is exported: a built-in file format, or one of up to two
 * export plugins, each offered in a manual and, for non-local sources, an automatic variant.
 * LoadControl records the task and source and picks a local or remote fetcher, then LoadData signs
 * in, initializes the plugin system and fills the plugin radios in the background. On OK, a file
 * format leads through a save or folder dialog to the export form, while a plugin gets this
 * control as its runtime and shows its own wizard. Plugins then call back into GetSchema,
 * GetDataPaged, Finished and the settings methods, which read _fetcher, _sourceType and
 * _configApi, so LoadControl and LoadData must have run first.
 */
using Octopus.Common;
using Octopus.DataExporter.Enum;
using Octopus.DataExporter.Properties;
using Octopus.Models;
using Octopus.Plugin.Contract;
using Octopus.Plugin.Management;
using Octopus.Resources.Properties;
using Octopus.SDK;
using Octopus.UIFramework.Forms;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Octopus.UIFramework;
using Octopus.UIFramework.Controls;

namespace Octopus.DataExporter.View
{
    public partial class SelectFileType : UserControl, IManualDataExporterRuntime, IAutoDataExporterRuntime
    {
        /// <summary>
        /// Settings client used by SaveSettings, GetSettingsList and RemoveSettings; it is created
        /// only inside LoadData's background work, after sign-in succeeds.
        /// </summary>
        private API.SDK.UserConfig _configApi;

        /// <summary>
        /// Format parsed from the checked radio's Tag on OK; only set when a non-plugin radio is
        /// chosen.
        /// </summary>
        private Octopus.DataExporter.Enum.FileType _fileType;

        /// <summary>
        /// Starts as the value passed to LoadControl and, for a remote source, is overwritten on OK
        /// with Server or ServerAndNotExported; GetDataPaged branches on it.
        /// </summary>
        private SourceType _sourceType;

        private string _taskId;

        private string _taskName;

        /// <summary>
        /// Passed to Form_ExportData while still holding the previous value, then replaced by the
        /// path from SelectTarget.
        /// </summary>
        private string _target = "./";

        private Form_ExportData _exportForm;

        /// <summary>
        /// Local or remote data source chosen in LoadControl; every data callback from a plugin
        /// goes through it.
        /// </summary>
        private ITaskDataFetcher _fetcher;

        private bool _excludeDuplicate;

        private string _userName;

        private string _password;

        /// <summary>
        /// Comma-separated column names that GetSchema appends when the fetcher's schema lacks
        /// them.
        /// </summary>
        private string _columns;

        public SelectFileType()
        {
            this.InitializeComponent();
            // Cleared on every construction and set only once OK gets past the null-Tag check, so
            // it tells whether an export or plugin run was started.
            GlobalCache.IsClickedOK = false;
        }

        /// <summary>
        /// Must be called before the control is used: it stores the task details, swaps which
        /// data-scope controls show, creates the fetcher and starts the background load.
        /// </summary>
        public void LoadControl(string taskId, string taskName, SourceType source, bool excludeDuplicate, string userName, string password,string columns)
        {
            this._taskId = taskId;
            this._taskName = taskName;
            this._sourceType = source;
            this._userName = userName;
            this._password = password;
            this._excludeDuplicate = excludeDuplicate;
            this._columns = columns;

            // The main panel stays hidden until LoadData finishes or times out, so nothing can be
            // clicked before plugins are loaded.
            panel_main.Visible = false;
            if (this._sourceType == SourceType.Local)
            {
                this.Radio_AllData.Visible = this.Radio_UnexportedData.Visible = false;
                this.Label_ExportLocalData.Visible = true;
                this.ordb_Plugin1Auto.Visible = this.ordb_Plugin2Auto.Visible = false;//本地数据只支持手动插件，不支持自动插件，所以只需要隐藏自动插件控件
                // The local fetcher gets the duplicate flag; the remote fetcher does not.
                _fetcher = new TaskLocalDataFatcher(_excludeDuplicate, _taskId);
            }
            else
            {
                this.Radio_AllData.Visible = true;
                this.Radio_UnexportedData.Visible = true;
                this.Label_ExportLocalData.Visible = false;
                _fetcher = new TaskRemoteDataFetcher(_taskId);
            }

            this.Localize();

            LoadData();
        }

        /// <summary>
        /// 加载配置的数据
        /// </summary>
        private void LoadData()
        {
            this.ShowMask(Resources.Properties.Resources.Loading, true);
            Async async = new Async(() =>
            {
                // Without an internet connection, or with refused credentials below, the whole
                // process ends rather than the control continuing.
                if (!TokenManager.IsConnectInternet())
                {
                    OctopusMessageBox.Show(Resources.Properties.Resources.InternetDisconnectedAndCheck);
                    System.Environment.Exit(0);
                }
                try
                {
                    TokenManager.GetToken(_userName, _password);
                }
                catch (API.SDK.Util.AccessException ex)
                {
                    // A refused user name or password ends the process too, after the server's reason.
                    OctopusMessageBox.Show(Resources.Properties.Resources.Error, ex.Message, UIFramework.Forms.MessageType.Error);
                    System.Environment.Exit(0);
                }

                // Plugin system setup must precede LoadPlugins, and _configApi must exist before
                // any plugin calls the settings methods.
                PluginSystem.Initialize(ExportConfigRemoteStorage.Instance);
                _configApi = new API.SDK.UserConfig();

                // Control updates are marshalled back to the UI thread; plugin radios are filled
                // before the panel becomes visible.
                this.TryInvoke(() => {
                    this.LoadPlugins();
                    this.panel_main.Visible = true;
                    this.HideMask();
                });
            }, null, 15000, () =>
            {
                this.TryInvoke(() =>
                {
                    OctopusMessageBox.Show(Resources.Properties.Resources.Load + Resources.Properties.Resources.TimeOutAndTryAgain);

                    panel_main.Visible = true;
                    this.HideMask();
                });
            });
            async.Start();
        }

        private void Localize()
        {
            this.Text = Resources.Properties.Resources.ChooseExportType;
            Radio_AllData.Text = Resources.Properties.Resources.ExportAllData;
            Radio_UnexportedData.Text = Resources.Properties.Resources.ExportUnexportedData;
            Label_PleaseChooseExportType.Text = Resources.Properties.Resources.PleaseChooseExportType;
            this.Radio_Excel2007.Text = Resources.Properties.Resources.Excel2007File;
            this.Radio_Excel2003.Text = Resources.Properties.Resources.Excel2003File;
            this.Radio_CSV.Text = Resources.Properties.Resources.CSVFile;
            this.Radio_HTML.Text = Resources.Properties.Resources.HTMLFile;
            Label_ExportLocalData.Text = Resources.Properties.Resources.ExportLocalData;
        }

        private void Button_OK_Click(object sender, EventArgs e)
        {
            // Local stays Local. A remote source is resolved to Server or ServerAndNotExported from the radio
            // state at click time.
            if (this._sourceType != SourceType.Local)
            {
                this._sourceType = this.Radio_AllData.Checked ? SourceType.Server : SourceType.ServerAndNotExported;
            }
            // Only the format panel is searched, so the data-scope radios in the other panel never
            // count here.
            RadioButton radioButton = panel_selectTargetType.Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);
            // A checked radio with no Tag disposes the control without exporting.
            if (radioButton.Tag == null)
            {
                this.Dispose();
                return;
            }

            GlobalCache.IsClickedOK = true;
            #region check plugin

            // LoadPlugins replaces a plugin radio's string Tag with the plugin object, so the
            // Tag's type decides between the plugin path and the file-format path.
            if (radioButton.Tag is IDataExportPlugin)
            {
                #region deal with DLL
                Form_PluginComponent pluginForm = new Form_PluginComponent();
                pluginForm.Text = radioButton.Text + "-" + this._taskName;
                // The automatic interface is tested first; any other plugin is treated as manual
                // and shows its export wizard instead of a config wizard.
                if (radioButton.Tag is IAutoExportPlugin)
                {
                    var plugin = radioButton.Tag as IAutoExportPlugin;
                    plugin.Logger = new ExportLogger();
                    // This control becomes the plugin's runtime, so the plugin's data and settings
                    // calls land in the methods below.
                    plugin.SetPluginContainer(this);

                    pluginForm.SetUserControl(plugin.GetConfigWizard());
                }
                else
                {
                    var plugin = radioButton.Tag as IManualExportPlugin;
                    plugin.Logger = new ExportLogger();
                    plugin.SetPluginContainer(this);

                    pluginForm.SetUserControl(plugin.GetExportWizard());
                }
                // The host form is hidden while the plugin dialog runs modally and is not shown
                // again on this path.
                this.FindForm().Hide();
                GlobalCache.CurrentForm = pluginForm;
                pluginForm.ShowDialog();
                #endregion
            }
            else
            {
                #region deal with enum
                // Tags are numeric strings set in the designer, e.g. Tag "1" parses to 1 and is
                // cast to FileType.
                _fileType = (Octopus.DataExporter.Enum.FileType)int.Parse(radioButton.Tag.ToString());

                _exportForm = new Form_ExportData(this._taskId, this._taskName, this._target, this._sourceType, this._fileType, this._fetcher);
                // The strategy count drives the dialog choice: zero or less means nothing to
                // export, more than one means several files and so a folder instead of a single
                // file.
                int exportStrategyCount = _exportForm.Presenter.GetExportStrategy();
                if (exportStrategyCount <= 0)
                {
                    // The message is prefixed with the text of whichever data-scope radio is
                    // checked.
                    OctopusMessageBox.Show((Radio_AllData.Checked ? Radio_AllData.Text : Radio_UnexportedData.Text) + ": " + (Resources.Properties.Resources.NoDataFound));
                    return;
                }

                _target = SelectTarget(this._fileType, this._taskName, exportStrategyCount > 1);
                // An empty path means the dialog was cancelled, the file was in use, or the format
                // has no extension; the selection screen stays open.
                if (_target == string.Empty)
                {
                    return;
                }
                _exportForm.Presenter.FileName = _target;

                this.FindForm().Hide();

                GlobalCache.CurrentForm = _exportForm;
                // Retry returns the user to this screen; any other result disposes the control and
                // ends the process.
                if (_exportForm.ShowDialog() == DialogResult.Retry)
                {
                    this.FindForm().Show();
                }
                else
                {
                    this.Dispose();
                    System.Environment.Exit(0);
                }
                #endregion
            }

            #endregion check plugin
        }

        /// <summary>
        /// Returns the full output path, or an empty string when nothing should be written. For
        /// several files the user picks a folder and the path is that folder plus taskName and the
        /// extension; otherwise a save dialog picks the file.
        /// </summary>
        private string SelectTarget(Octopus.DataExporter.Enum.FileType fileType, string taskName, bool multiFile)
        {
            string inputFormat = string.Empty;
            switch (fileType)
            {
                case Enum.FileType.Excel2003:
                    inputFormat = "xls";
                    break;

                case Enum.FileType.Excel2007:
                    inputFormat = "xlsx";
                    break;

                case Enum.FileType.CSV:
                    inputFormat = "csv";
                    break;

                case Enum.FileType.HTML:
                    inputFormat = "html";
                    break;

                // Database and Website have no file extension, so they end here with an empty
                // path.
                case Enum.FileType.Database:
                case Enum.FileType.Website:
                    return string.Empty;
            }

            if (multiFile)
            {	//多文件的导出方式
                FolderBrowserDialog dialog = new FolderBrowserDialog();
                // The folder dialog starts from the path stored in the DefaultPath file, or an
                // empty path if that file is missing or unreadable.
                dialog.SelectedPath = DefalutFolder();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string targetDir = dialog.SelectedPath;
                    //文件类型为HTML时，如果该路径下包含子文件夹或文件，再在路径下面新建一个文件夹
                    if (targetDir.Any() && fileType.Equals(Enum.FileType.HTML))
                    {
                        #region 新建文件夹
                        //如果目录存在，且包含子文件或子目录的话，再在里面创建一个子目录
                        if (System.IO.Directory.Exists(targetDir)
                                && (System.IO.Directory.GetDirectories(targetDir).Length > 0
                                || System.IO.Directory.GetFiles(targetDir).Length > 0))
                        {
                            // A non-empty HTML target gets a subfolder named after the task. If
                            // that is also non-empty, a number is appended, counting up until one
                            // is missing or empty: with out, out/Task and out/Task1 all holding
                            // files and out/Task2 absent, the result is out/Task2.
                            targetDir = System.IO.Path.Combine(targetDir, this._taskName);
                            if (System.IO.Directory.Exists(targetDir))
                            {
                                if (System.IO.Directory.GetDirectories(targetDir).Length > 0
                                    || System.IO.Directory.GetFiles(targetDir).Length > 0)
                                {
                                    int i = 1;
                                    while (System.IO.Directory.Exists(targetDir + Convert.ToString(i))
                                        && (System.IO.Directory.GetDirectories(targetDir + Convert.ToString(i)).Length > 0
                                        || System.IO.Directory.GetFiles(targetDir + Convert.ToString(i)).Length > 0))
                                    {
                                        i++;
                                    }
                                    targetDir += Convert.ToString(i);
                                }
                            }
                        }
                        #endregion
                    }
                    // The folder is created here so the exporter can write into it; a folder that
                    // already exists is reused.
                    if (!System.IO.Directory.Exists(targetDir))
                    {
                        System.IO.Directory.CreateDirectory(targetDir);
                    }

                    return System.IO.Path.Combine(targetDir, taskName + "." + inputFormat);
                }
            }
            else
            {
                SaveFileDialog saveFile = new SaveFileDialog();
                saveFile.DefaultExt = inputFormat;
                saveFile.FileName = taskName + "." + inputFormat;
                if (saveFile.ShowDialog() == DialogResult.OK)
                {
                    // An existing file that cannot be opened exclusively, and which the user
                    // declines to retry, cancels the export.
                    if (System.IO.File.Exists(saveFile.FileName))
                    {
                        if (CheckIsFileInUse(saveFile.FileName))
                        {
                            return string.Empty;
                        }
                    }
                    return saveFile.FileName;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 导出前检测文件是否被打开
        /// </summary>
        /// <param name="fileName">文件名路径</param>
        public bool CheckIsFileInUse(string fileName)
        {
            bool inUse = true;
            System.IO.FileStream fs = null;
            try
            {
                // Any exception from the open, not just a sharing conflict, leaves inUse true.
                fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Write, System.IO.FileShare.None);
                inUse = false;
            }
            catch
            {
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                }
            }
            if (inUse)
            {
                if (OctopusMessageBox.Show(Resources.Properties.Resources.WarningMessage, Resources.Properties.Resources.FileBeingInUseOK2Continue,
                    UIFramework.Forms.MessageType.YesOrNo, Resources.Properties.Resources.OkTxt, Resources.Properties.Resources.CancelExporting) == DialogResult.Yes)
                {
                    return CheckIsFileInUse(fileName);
                }
                else
                {
                    return inUse;
                }
            }
            return inUse;
        }

        /// <summary>
        /// Only the first two enabled plugins get radios; any further ones are not offered.
        /// Automatic radios appear only for non-local sources, matching LoadControl hiding them for
        /// local data.
        /// </summary>
        private void LoadPlugins()
        {
            try
            {
                var enablePlugins = PluginSystem.GetExportPlugins();
                if (enablePlugins != null && enablePlugins.Count > 0)
                {
                    PluginDetail pluginDetail = enablePlugins[0];
                    DataExportPlugin exporter = PluginSystem.GetExporter(pluginDetail.Name);
                    if (exporter.AutoExportPlugin != null && this._sourceType != SourceType.Local)
                    {
                        ordb_Plugin1Auto.Visible = true;
                        // The automatic label is built from a localized format string with the
                        // plugin's display name; the manual label is the display name alone.
                        ordb_Plugin1Auto.Text = string.Format(Octopus.Resources.Properties.Resources.Automatic, pluginDetail.DisplayName);
                        ordb_Plugin1Auto.Tag = exporter.AutoExportPlugin;
                    }
                    if (exporter.ManualExportPlugin != null)
                    {
                        ordb_Plugin1Manully.Visible = true;
                        ordb_Plugin1Manully.Text = pluginDetail.DisplayName;
                        ordb_Plugin1Manully.Tag = exporter.ManualExportPlugin;
                    }

                    if (enablePlugins.Count > 1)
                    {
                        PluginDetail secondPluginDetail = enablePlugins[1];
                        DataExportPlugin secondExporter = PluginSystem.GetExporter(secondPluginDetail.Name);
                        if (secondExporter.AutoExportPlugin != null && this._sourceType != SourceType.Local)
                        {
                            ordb_Plugin2Auto.Visible = true;
                            ordb_Plugin2Auto.Text = string.Format(Octopus.Resources.Properties.Resources.Automatic, secondPluginDetail.DisplayName);
                            ordb_Plugin2Auto.Tag = secondExporter.AutoExportPlugin;
                        }
                        if (secondExporter.ManualExportPlugin != null)
                        {
                            ordb_Plugin2Manully.Visible = true;
                            ordb_Plugin2Manully.Text = secondPluginDetail.DisplayName;
                            ordb_Plugin2Manully.Tag = secondExporter.ManualExportPlugin;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the plugin radios keep their designer state, hidden with string Tags.
                GlobalCache.ReportException(ex);
            }
        }

        /// <summary>
        /// Reads the file named DefaultPath relative to the current directory; any read error
        /// yields an empty string.
        /// </summary>
        private static string DefalutFolder()
        {
            try
            {
                if (System.IO.File.Exists("DefaultPath"))
                {
                    return System.IO.File.ReadAllText("DefaultPath");
                }
            }
            catch
            {
            }

            return "";
        }

        private void Radio_Database_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ordb_Plugin1Manully.Checked)
            {
                Octopus.UIFramework.Controls.OctopusRadioButton rb = sender as Octopus.UIFramework.Controls.OctopusRadioButton;
                System.Drawing.Point p = new System.Drawing.Point(rb.Width, 0);
            }
        }

        /// <summary>
        /// Returns 1 only when the account lookup and the save both report success, and 0 in every
        /// other case, including a null config.
        /// </summary>
        public int SaveSettings(ExportSettings config)
        {
            if (config == null)
            {
                return 0;
            }

            //save to Server 
            API.SDK.ResultModel<API.SDK.ShortAccountInfo> model = API.SDK.Account.Instance.GetAccount(GlobalCache.Token);

            if (model != null && model.IsSuccess && model.Data != null)
            {
                // The exporter type is converted to the server's config type, and the owner is
                // taken from the account resolved through the current token.
                API.SDK.UserConfigInfo info = new API.SDK.UserConfigInfo
                {
                    ConfigType = (int)ExportTypeHelper.ConvertToUserConfigType(config.ConfigType),
                    ConfigName = config.Name,
                    Config = config.Content,
                    UserId = model.Data.UserId
                };
                API.SDK.ErrorMessage msg = _configApi.SaveConfig(GlobalCache.Token, info);
                return (msg != null && msg.IsSuccess) ? 1 : 0;
            }

            return 0;
        }

        /// <summary>
        /// Returns null, not an empty list, when the server has no configs of that type, so callers
        /// must check for null.
        /// </summary>
        public List<ExportSettings> GetSettingsList(ExporterType type)
        {
            List<ExportSettings> configList = null;
            //remote
            List<API.SDK.UserConfigInfo> configs = _configApi.GetConfigListByType(GlobalCache.Token, (int)ExportTypeHelper.ConvertToUserConfigType(type)).Data;
            if (configs != null && configs.Count > 0)
            {
                configList = new List<ExportSettings>();
                configs.ForEach(e => configList.Add(new ExportSettings
                {
                    ConfigType = ExportTypeHelper.ConvertToExporterType((API.SDK.UserConfigurationType)e.ConfigType),
                    Name = e.ConfigName,
                    Content = e.Config,
                }));
            }

            return configList;
        }

        public void RemoveSettings(string configName, ExporterType type)
        {
            // An empty name or ExporterType.None makes this a no-op; the server's reply is not
            // returned to the caller.
            if (!string.IsNullOrEmpty(configName) && type != ExporterType.None)
            {
                API.SDK.UserConfigInfo info = new API.SDK.UserConfigInfo
                {
                    ConfigType = (int)ExportTypeHelper.ConvertToUserConfigType(type),
                    ConfigName = configName
                };
                API.SDK.ErrorMessage msg = _configApi.RemoveConfig(GlobalCache.Token, info);
            }
        }

        /// <summary>
        /// Handed to every plugin on OK; all three methods have empty bodies, so plugin log
        /// messages are discarded.
        /// </summary>
        private class ExportLogger : ILogger
        {
            public void LogInfo(string info)
            {
            }

            public void LogError(string error)
            {
            }

            public void LogError(Exception ex)
            {
            }
        }

        /// <summary>
        /// Fetches one page of 1000 rows into the first table of a new DataSet.
        /// ServerAndNotExported reads only unexported rows; Server and Local read all rows through
        /// LoadDataPaged.
        /// </summary>
        public DataTable GetDataPaged(int pageNumber, ref int total, bool markAsExported)
        {
            int pageSize = 1000;
            try
            {
                var ds = new DataSet();
                // ServerAndNotExported reads only not-yet-exported rows. Server and Local both go through
                // LoadDataPaged.
                if (_sourceType == SourceType.ServerAndNotExported)
                {
                    _fetcher.LoadNotExportedDataPaged(pageNumber, pageSize, ds, ref total, markAsExported);
                }
                else
                {
                    _fetcher.LoadDataPaged(pageNumber, pageSize, ds, ref total, markAsExported);
                }
                // The total from the first call is kept for every later call, e.g. if page 1
                // reports 2500 and later pages report 1500 after rows are marked exported, callers
                // still see 2500.
                if (isFirstGetNotExported)
                {
                    notExportedCount = total;
                    isFirstGetNotExported = false;
                }
                total = notExportedCount;
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Total captured by the first GetDataPaged call on this control and reported by every call
        /// after it.
        /// </summary>
        private int notExportedCount;

        private bool isFirstGetNotExported = true;

        /// <summary>
        /// Starts from the fetcher's schema for the current source and appends each name from
        /// _columns that has no exact match, e.g. "a,b" with an existing column a adds only b.
        /// Names are not trimmed, and the new columns are created with only a name.
        /// </summary>
        public List<DataColumn> GetSchema()
        {
            var list = _fetcher.GetSchema(_sourceType);

            if (!string.IsNullOrEmpty(_columns))
            {
                var arr = _columns.Split(',');
                for (var i=0; i< arr.Length; i++)
                {
                    var item=arr[i];
                    if (list.FirstOrDefault(p => p.ColumnName == item) == null)
                    {
                        list.Add(new DataColumn(item));
                    }
                }
                
            }
            
            return list;
        }

        /// <summary>
        /// Forwards a plugin's end-of-export signal to the fetcher.
        /// </summary>
        public void Finished()
        {
            _fetcher.ExportFinished();
        }
		
		/// <summary>
		/// Stamps the task id into the config's Source before handing it to the plugin system, so
		/// the saved config is tied to this task.
		/// </summary>
		public void SaveConfig(ExportConfig config)
		{
            config.Source = this._taskId;
            PluginSystem.SaveExportConfig(config);
		}

        /// <summary>
        /// Part of the runtime interface; the body is empty, so a plugin calling it has no effect
        /// here.
        /// </summary>
        public void FinishConfig()
		{
		}
    }
}
