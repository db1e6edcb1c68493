/*
 * Provides a WinForms panel where the user picks SqlServer, MySql or Oracle, fills in the
 * connection fields on the matching tab, and gets an IDatabaseExporter built from them. The
 * database-type combo sets _dataBaseType and the visible tab. BuildExport then reads only that tab
 * through GetConnectionString and replaces _exporter, or sets it to null when fields are missing.
 * Listing databases and testing the connection run on the exporter in the background, with the
 * wizard's navigation disabled and a mask shown until a callback ends them. Saved configurations
 * come from Runtime for the current ExporterType. Selecting one deserializes its XML into
 * ManualExportSettings and fills the fields, and GetSetting writes the fields back the same way.
 * EnableControl, Runtime and ExporterType must be set before LoadConfigList or any button is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Octopus.Plugin.Contract;
using System.Drawing;
using Octopus.Common;
using Octopus.UIFramework;
using Octopus.UIFramework.Forms;
using Octopus.UIFramework.Controls;
using Octopus.Resources.Properties;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Text;
using Microsoft.Win32;
using System.Management;

namespace Octopus.Plugin.OfficialExport2DB
{
    public class XDatabaseSettings : UserControl
    {

        /// <summary>
        /// Rebuilt on every BuildExport call and set to null whenever the current fields cannot
        /// form a connection string, so a non-null value always matches the last inputs that were
        /// read.
        /// </summary>
        IDatabaseExporter _exporter;
        /// <summary>
        /// Changed only by the database-type combo handler; it decides which tab's fields
        /// GetConnectionString reads and which exporter kind DatabaseExporterBuilder creates.
        /// </summary>
        DatabaseType _dataBaseType = DatabaseType.SqlServer;

        /// <summary>
        /// 已保存配置列表
        /// </summary>
        List<ExportSettings> ConfigList;

        /// <summary>
        /// Wizard host whose previous/next buttons are switched off during background work; it is
        /// dereferenced without a check, so it must be assigned before the database list or the
        /// test button is used.
        /// </summary>
        IEnableControl enableControl;

        public IEnableControl EnableControl
        {
            get
            {
                return enableControl;
            }
            set
            {
                enableControl = value;
            }
        }

        public ExportSettings SelectedConfig { get; private set; }
        /// <summary>
        /// 导出程序的类型
        /// </summary>
        public ExporterType ExporterType { private get; set; }
        /// <summary>
        /// 所选最后配置的设置(返回值)
        /// </summary>
        public ManualExportSettings SelectedSettings { get; private set; }

        /// <summary>
        /// The exporter from the most recent BuildExport; callers should read it after
        /// CreateExporter returns true.
        /// </summary>
        public IDatabaseExporter Exporter { get { return _exporter; } }

        /// <summary>
        /// Storage for saved configurations; LoadConfigList and the delete button call it directly,
        /// so it must be set first.
        /// </summary>
        public IUserConfigStorage Runtime { private get; set; }

        /// <summary>
        /// When true, SQL Server strings get an 18-second connect timeout instead of 1800. Only the
        /// SqlServer branch of GetConnectionString resets it, and only after it has built a string,
        /// so early returns and the MySql and Oracle branches leave it set.
        /// </summary>
        bool clickedTestConnection;

        /// <summary>
        /// Prefers the chosen list item, and falls back to the typed text when nothing is selected,
        /// such as a name typed by hand or restored from a saved configuration.
        /// </summary>
        public string SelectedDatabase
        {
            get
            {
                if (cmbSelectDatabase.SelectedItem != null)
                {
                    return this.cmbSelectDatabase.SelectedItem.ToString();
                }
                else
                {
                    return cmbSelectDatabase.Text;
                }
            }
        }
        /// <summary>
        /// ConfigList is still null when it is bound here, so the saved-settings combo stays empty
        /// until LoadConfigList rebinds it.
        /// </summary>
        public XDatabaseSettings()
        {
            InitializeComponent();

            Localize();

            tabDatabaseDetail.SelectedTab = tabPageSqlServer;
            cmbSelectSavedSetting.DataSource = ConfigList;
            cmbSelectSavedSetting.DisplayMember = "Name";
            cmbSelectSavedSetting.ValueMember = "Id";

            // Index 0 is Windows authentication, so the identity handler keeps the user name and
            // password boxes disabled.
            cmbSqlServerIdentity.SelectedIndex = 0;

            // Selecting SqlServer here runs cmbDatabaseType_SelectedIndexChanged, which sets
            // _dataBaseType and clears the database list.
            this.cmbDatabaseType.SelectedIndex = 0;

            // Picks the first encoding in the designer list. GetConnectionString calls ToString on
            // SelectedItem, so the MySql combo must never be left without a selection.
            cmbMySqlEncoding.SelectedItem = cmbMySqlEncoding.Items[0];

            txtMySqlUserName.Text = "root";
            txtMySqlServerName.Text = "localhost";

        }
        private void Localize()
        {
            lblSelectDatabase.Text = Resources.Properties.Resources.SelectDatabase;
            // Replaces the designer items. Index 0 must stay Windows authentication and index 1
            // SQL Server authentication, because every other method tests the index, not the text.
            cmbSqlServerIdentity.Items.Clear();
            cmbSqlServerIdentity.Items.AddRange(new string[]{
                Resources.Properties.Resources.WindowsAuthentication,
                Resources.Properties.Resources.SqlServerAuthentication
            });
            cmbSqlServerIdentity.SelectedItem = Resources.Properties.Resources.WindowsAuthentication;

            lblSqlServerServerName.Text = Resources.Properties.Resources.ServerName;
            lblSqlServerIdentity.Text = Resources.Properties.Resources.Authentication;
            lblSqlServerPassword.Text = Resources.Properties.Resources.Password;

            lblMySqlServerName.Text = Resources.Properties.Resources.Server;
            lblMySqlPort.Text = Resources.Properties.Resources.Port;
            lblMySqlPassword.Text = Resources.Properties.Resources.Password;
            lblMySqlEncoding.Text = Resources.Properties.Resources.DbEncoding;

            this.lnkOracleDetailInfoTip.Text = Resources.Properties.Resources.DetailedInstructions;
            string bitWidth = GetSystemAddressWidth();
            // The same width fills both placeholders of the tip, for example "64" for the system
            // and for the client.
            this.lblOracleDetailInfoTip.Text = string.Format(Resources.Properties.Resources.OracleTip, bitWidth, bitWidth);
            this.lblOraclePassword.Text = Resources.Properties.Resources.Password;
            lblOracleServerName.Text = Resources.Properties.Resources.ServerName;
            lblOraclePort.Text = Resources.Properties.Resources.Port;
            lblOracleTableUser.Text = Resources.Properties.Resources.TablOwner;

            btnConnectionTest.Text = Resources.Properties.Resources.TestConnection;

            lblDatabaseType.Text = Resources.Properties.Resources.SelectDatabaseType;
            lblDatabaseName.Text = Resources.Properties.Resources.DatabaseName;

        }
        /// <summary>
        /// 读取配置列表
        /// </summary>
        public void LoadConfigList()
        {
            try
            {
                // Any failure here, including a null Runtime, is swallowed, and the combo keeps
                // its earlier binding.
                this.ConfigList = Runtime.GetSettingsList(ExporterType);
                // With a null or empty result the placeholder row is not added and the combo stays
                // unbound.
                if (ConfigList != null && ConfigList.Count > 0)
                {
                    BindSavedSetting();
                }
            }
            catch
            {
            }
        }




        /// <summary>
        /// 绑定的配置信息的数据列表
        /// </summary>
        private void BindSavedSetting()
        {
            // Binds a copy so the placeholder row never enters ConfigList, which SelectConfig and
            // delete search by name.
            var tempConfigList = new List<ExportSettings>();
            tempConfigList.AddRange(ConfigList);

            // The placeholder (Id -1) matches no entry in ConfigList, so choosing it makes
            // SelectConfig find nothing and hide the delete button.
            tempConfigList.Insert(0, new ExportSettings() { Id = -1, Name = Resources.Properties.Resources.PleaseSelectConfig });
            cmbSelectSavedSetting.DataSource = tempConfigList;
            cmbSelectSavedSetting.DisplayMember = "Name";
            // SelectedValue is the configuration name, which SelectConfig and the delete handler
            // use as the key.
            cmbSelectSavedSetting.ValueMember = "Name";
        }

        private void cmbSelectSavedSetting_SelectedValueChanged(object sender, EventArgs e)
        {
            SelectConfig();
        }
       
        /// <summary>
        /// 当下拉选择配置框改变时调动相应的配置信息
        /// </summary>
        private void SelectConfig()
        {
            if (cmbSelectSavedSetting.SelectedValue == null)
            {
                this.SelectedConfig = null;
                this.SelectedSettings = null;

                this.btnDeleteSetting.Visible = false;
                return;
            }
            string configName = cmbSelectSavedSetting.SelectedValue.ToString();
            // With duplicate names the last matching entry is loaded, while delete removes all of
            // them.
            var config = ConfigList.FindLast((c) => { return c.Name == configName; });
            this.SelectedConfig = config;
            //如果配置存在
            if (SelectedConfig != null)
            {
                btnDeleteSetting.Visible = true;
                // Content is stored as UTF-8 XML of ManualExportSettings.
                var settings = XmlHelper.XmlDeserialize<ManualExportSettings>(SelectedConfig.Content, Encoding.UTF8);
                this.SelectedSettings = settings;
                //select db Type
                if (settings != null)
                {
                    // Setting the item runs the type handler first: it clears the database list
                    // and switches the tab, and for Oracle without a client it drops back to
                    // SqlServer.
                    this.cmbDatabaseType.SelectedItem = settings.DBType;
                    // DBType must be one of the enum names, because Enum.Parse throws otherwise
                    // and nothing here catches it.
                    switch ((DatabaseType)Enum.Parse(typeof(DatabaseType), settings.DBType))
                    {
                        case DatabaseType.SqlServer:
                            this.txtSqlServerServerName.Text = settings.Server;

                            if (string.IsNullOrEmpty(settings.AuthType))
                            {
                                this.cmbSqlServerIdentity.SelectedIndex = 0;
                            }
                            else
                            {
                                // AuthType holds the index text written by GetSetting, "0" or "1".
                                // Setting 1 runs the identity handler, which writes "sa", and the
                                // saved user name then replaces it.
                                this.cmbSqlServerIdentity.SelectedIndex = Convert.ToInt16(settings.AuthType);
                            }
                            // Credentials are restored only under SQL Server authentication; under
                            // Windows authentication the boxes keep their current text.
                            if (cmbSqlServerIdentity.SelectedIndex == 1)
                            {
                                txtSqlServerUserName.Text = settings.UserName;
                                txtSqlServerPassword.Text = settings.Password;
                            }
                            tabDatabaseDetail.SelectedTab = tabPageSqlServer;
                            break;
                        case DatabaseType.MySql:
                            txtMySqlServerName.Text = settings.Server;
                            txtMySqlUserName.Text = settings.UserName;
                            txtMySqlPassword.Text = settings.Password;
                            this.cmbMySqlEncoding.Text = settings.CharSet;
                            this.txtMySqlPort.Text = string.IsNullOrEmpty(settings.Port) ? "3306" : settings.Port;
                            tabDatabaseDetail.SelectedTab = tabPageMySql;
                            break;

                        case DatabaseType.Oracle:
                            txtOracleServerName.Text = settings.Server;
                            this.txtOraclePort.Text = string.IsNullOrEmpty(settings.Port) ? "1521" : settings.Port;
                            txtOracleUserName.Text = settings.UserName;
                            txtOraclePassword.Text = settings.Password;
                            txtOracleTableUser.Text = settings.TableOwner;
                            tabDatabaseDetail.SelectedTab = tabPageOracle;
                            break;
                        default:
                            break;
                    }
                    // Oracle reads its service name from this text when the list is filled below.
                    this.cmbSelectDatabase.Text = settings.DataBase;
                    // The type change above normally empties the list, so this usually starts a
                    // background fetch with the restored fields.
                    if (cmbSelectDatabase.Items.Count <= 0)
                    {
                        cmbSelectDatabase_DropDown(cmbSelectDatabase, null);
                    }
                    // The list is filled in the background, so the saved name is given as the text,
                    // which SelectedDatabase falls back to.
                    this.cmbSelectDatabase.Text = settings.DataBase;

                }
            }
            else
            {
                btnDeleteSetting.Visible = false;
            }
        }
        /// <summary>
        /// 删除配置信息
        /// </summary>
        private void btnDeleteSetting_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbSelectSavedSetting.SelectedValue == null)
                {
                    return;
                }
                string configName = cmbSelectSavedSetting.SelectedValue.ToString();
                // Storage is updated before the local list. If RemoveSettings throws, the list and
                // combo stay as they were and the message goes to the console.
                Runtime.RemoveSettings(configName,ExporterType);
                ConfigList.RemoveAll((c) => { return c.Name == configName; });
                BindSavedSetting();
                // Index 0 is the placeholder, so SelectConfig finds no configuration and the form
                // fields keep the deleted configuration's values.
                cmbSelectSavedSetting.SelectedIndex = 0;
                btnDeleteSetting.Visible = false;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }
        private void cmbSqlServerIdentity_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Changing window authentication to standard authentication
            if (cmbSqlServerIdentity.SelectedIndex == 0)
            {
                txtSqlServerUserName.Enabled = false;
                txtSqlServerPassword.Enabled = false;
            }
            else
            {
                txtSqlServerUserName.Enabled = true;
                txtSqlServerPassword.Enabled = true;
                // Choosing SQL Server authentication overwrites whatever user name was typed with
                // "sa".
                txtSqlServerUserName.Text = "sa";
            }
        }

        /// <summary>
        /// 下拉时触发 查询数据库
        /// </summary>
        private void cmbSelectDatabase_DropDown(Object sender, EventArgs e)
        {
            // Oracle's service name is the text, which BuildExport needs; other types start empty.
            string serviceName = cmbSelectDatabase.Text;
            // Clearing the items drops any previous selection, so SelectedDatabase falls back to
            // the text set on the next line.
            cmbSelectDatabase.Items.Clear();
            cmbSelectDatabase.Text = _dataBaseType == DatabaseType.Oracle ? serviceName : string.Empty;
            // Navigation stays off until the done or error callback, or the catch below, turns it
            // back on.
            enableControl.EnablePreviousAndNext(false);
            // Makes a SQL Server listing use the 18-second timeout rather than the 1800-second
            // one.
            clickedTestConnection = true;
            BuildExport();
            if (_exporter != null)
            {
                try
                {
                    this.ShowConnecting();
                    List<string> databases = null;
                    // Takes three delegates: work run by Start, a done callback that fills the
                    // list, and an error callback that shows the exception text.
                    Async async = new Async(() =>
                    {
                        // Download databases
                        databases = _exporter.GetDatabases();
                    },
                    () =>
                    {
                        // A null or empty result leaves the list empty without a message.
                        if (databases != null && databases.Count > 0)
                        {
                            cmbSelectDatabase.Items.AddRange(databases.ToArray());
                        }
                        enableControl.EnablePreviousAndNext(true);
                        HideConnecting();
                    }
                    , (ex) =>
                     {
                         SetTestInfo(ex.Message);
                         enableControl.EnablePreviousAndNext(true);
                         HideConnecting();
                     }
                    );
                    async.Start();
                }
                catch (Exception ex)
                {
                    // Handles failures thrown while the background work is being set up, before
                    // Start has run it.
                    txtConnectionTestInfo.Text = ex.Message;
                    enableControl.EnablePreviousAndNext(true);
                    HideConnecting();
                }

            }
            else
            {
                // BuildExport returned null because a required field for the current type is
                // empty.
                OctopusMessageBox.Show("设置未完成", "请完成数据库连接信息的设置");
                enableControl.EnablePreviousAndNext(true);
            }
        }

        private void btnConnectionTest_Click(object sender, EventArgs e)
        {

            // Follows the same path as the database dropdown, but reports the exporter's message
            // instead of filling the list.
            enableControl.EnablePreviousAndNext(false);
            clickedTestConnection = true;
            BuildExport();
            if (_exporter != null)
            {
                ShowConnecting();
                var message = "";
                Async async = new Async(() =>
                {
                    // TestDbConnection fills message by reference, and the done callback then
                    // shows it in the info box.
                    _exporter.TestDbConnection(ref message);
                }, () =>
                 {
                     SetTestInfo(message);
                     enableControl.EnablePreviousAndNext(true);
                     HideConnecting();
                 },(ex)=>{
                     // The exception text says why the test failed.
                     SetTestInfo(ex.Message);
                     enableControl.EnablePreviousAndNext(true);
                     HideConnecting();
                 });
                async.Start();
            }
            else
            {
                enableControl.EnablePreviousAndNext(true);
                OctopusMessageBox.Show("设置未完成", "请完成数据库连接信息的设置");
            }
        }

        /// <summary>
        /// Called from the background callbacks, so the text box is updated through TryInvoke, as
        /// are the mask helpers below.
        /// </summary>
        private void SetTestInfo(string message)
        {
            this.TryInvoke(() => {
                txtConnectionTestInfo.Text = message;
            });
            
        }

        private void HideConnecting()
        {
            this.TryInvoke(() => {
                ((Control)this).HideMask();
            });
           
        }

        private void ShowConnecting()
        {
            this.TryInvoke(() => {
                ((Control)this).ShowMask(Resources.Properties.Resources.Connecting, true);
            });
            
        }

        /// <summary>
        /// 下一步创建，保存设置
        /// </summary>
        /// <returns>是否设置成功</returns>
        public bool CreateExporter()
        {
            // Runs without the test flag set by the dropdown or test button, so a SQL Server
            // string built here normally gets the 1800-second timeout. The flag can still be set
            // if the last build ran in the MySql or Oracle branch.
            BuildExport();
            if (_exporter != null)
            {
                //按下一步的时候，不需要测试连接
                return true;
            }
            else
            {
                OctopusMessageBox.Show(Resources.Properties.Resources.ConfigNotCompleted, Resources.Properties.Resources.PleaseSetConnInfoRemind);
                return false;
            }
        }
        /// <summary>
        /// 根据选择的数据库类型，构建导出对象
        /// </summary>
        private void BuildExport()
        {
           string connectionString = GetConnectionString();
            if (!string.IsNullOrEmpty(connectionString))
            {
                // A new exporter is created on each call, and the previous instance is simply
                // replaced.
                this._exporter = DatabaseExporterBuilder.Create(_dataBaseType);
                _exporter.ConnectionString = connectionString;
                if (_dataBaseType == DatabaseType.Oracle)
                {
                    // The owner is trimmed and upper-cased, so " scott " becomes "SCOTT".
                    _exporter.TableOwner = this.txtOracleTableUser.Text.Trim().ToUpper();
                }
            }
            else
            {
                this._exporter = null;
                // For Oracle this also clears the typed service name when any other Oracle field
                // is still empty.
                cmbSelectDatabase.Items.Clear();
                cmbSelectDatabase.Text = string.Empty;
            }
        }

        /// <summary>
        /// Returns null when a required field is empty, and an empty string for a type with no
        /// branch. BuildExport treats both as incomplete.
        /// </summary>
        private string GetConnectionString()
        {
            string connectionString = string.Empty;
            if (_dataBaseType == DatabaseType.SqlServer)//SqlServer
            {
                var serverName = txtSqlServerServerName.Text;
                if (string.IsNullOrEmpty(serverName))
                {
                    return null;
                }

                //是否使用SqlServer身份验证模式连接数据库
                if (cmbSqlServerIdentity.SelectedIndex == 1)
                {

                    var userName = txtSqlServerUserName.Text;
                    var password = txtSqlServerPassword.Text;
                    if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
                    {
                        return null;
                    }
                    connectionString = GetSqlServerConStr(serverName, userName, password);
                }
                else
                {
                    // For example, server "db1" with the flag set gives "Server=db1;Integrated
                    // Security=SSPI;Application Name=Octopus;Connect Timeout =18".
                    if (clickedTestConnection)
                    {
                        //being called remotely.
                        connectionString = string.Format("Server={0};Integrated Security=SSPI;Application Name=Octopus;Connect Timeout =18", serverName);
                    }
                    else
                    {
                        //very long timeout for transfer, this will overshadow max run time.
                        connectionString = string.Format("Server={0};Integrated Security=SSPI;Application Name=Octopus;Connect Timeout =1800", serverName);
                    }
                }
                clickedTestConnection = false;

            }
            else if (_dataBaseType == DatabaseType.MySql)//MySql
            {
                var serverName = txtMySqlServerName.Text;
                var userName = txtMySqlUserName.Text;
                var password = txtMySqlPassword.Text;
                // The charset part is left out only if the selected item's text is empty; "utf8"
                // gives "charset=utf8".
                var charSet = string.IsNullOrEmpty(cmbMySqlEncoding.SelectedItem.ToString()) ? "" : "charset=" + cmbMySqlEncoding.SelectedItem.ToString();
                var port = string.IsNullOrEmpty(txtMySqlPort.Text) ? "3306" : txtMySqlPort.Text;
                if (string.IsNullOrEmpty(serverName) || string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
                {
                    return null;
                }

                // For example "Server=localhost;Port=3306;Uid=root;Pwd=p;charset=utf8 ", with a
                // trailing space. The database is not part of the string and is read separately by
                // GetSetting.
                connectionString = string.Format("Server={0};Port={1};Uid={2};Pwd={3};{4} ", serverName, port, userName, password, charSet);

            }
            else if (_dataBaseType == DatabaseType.Oracle)//Oracle
            {
                var ip = txtOracleServerName.Text;
                var port = string.IsNullOrEmpty(txtOraclePort.Text) ? "1521" : txtOraclePort.Text;
                var userName = txtOracleUserName.Text;
                var password = txtOraclePassword.Text;
                // Oracle has no separate database choice; the text of the database combo is the
                // service name, so it is required here.
                var dbName = cmbSelectDatabase.Text;
                var tableOwner = txtOracleTableUser.Text;
                if (string.IsNullOrEmpty(ip) || string.IsNullOrEmpty(dbName) || string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password) || string.IsNullOrEmpty(tableOwner))
                {
                    return null;
                }
                // Builds an OLE DB string with an inline descriptor: the host, port and service
                // name go into the address and connect_data parts, and the credentials follow.
                connectionString = string.Format(@"Provider=OraOLEDB.Oracle;Data Source=(Description=(Address_list=(Address=(Protocol=TCP)(Host={0})(port={1})))(connect_data=(SERVER=Dedicated)(Service_name={2})));User Id={3};Password={4}",
                    ip, port, dbName, userName, password);
            }

            return connectionString;
        }

        /// <summary>
        /// 生成Sqlserver数据库地址
        /// </summary>
        /// <param name="server"></param>
        /// <param name="userName"></param>
        /// <param name="password"></param>
        /// <returns></returns>
        private string GetSqlServerConStr(string server, string userName, string password)
        {
            string connectionString = string.Empty;
            if (clickedTestConnection)
            {
                //very short timeout for outside connections
                connectionString = string.Format("Server={0};uid={1};pwd={2};Application Name=Octopus;Connect Timeout =18", server, userName, password);
            }
            else
            {
                //very long timeout for transfer, this will overshadow max run time.
                connectionString = string.Format("Server={0};uid={1};pwd={2};Application Name=Octopus;Connect Timeout =1800", server, userName, password);
            }

            return connectionString;
        }

        private void cmbDatabaseType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo text must match a DatabaseType name exactly, so the designer items
            // "SqlServer", "MySql" and "Oracle" must stay aligned with the enum.
            _dataBaseType = (DatabaseType)Enum.Parse(typeof(DatabaseType), this.cmbDatabaseType.SelectedItem.ToString());
            cmbSelectDatabase.Items.Clear();
            cmbSelectDatabase.Text = string.Empty;
            if (_dataBaseType == DatabaseType.Oracle)
            {
                try
                {
                    string bit = string.Empty;
                    // If no client is found, the user is told and the combo is set back to index
                    // 0, which runs this handler again for SqlServer before the return.
                    if (!ProcessOracleClient(out bit))
                    {
                        OctopusMessageBox.Show(Resources.Properties.Resources.ExportData, string.Format(Resources.Properties.Resources.OracleClientTip, bit), null, Resources.Properties.Resources.IKnown);
                        cmbDatabaseType.SelectedIndex = 0;
                        return;
                    }
                }
                catch
                {

                }
            }
            switch (_dataBaseType)
            {
                case DatabaseType.SqlServer:
                    tabDatabaseDetail.SelectedTab = tabPageSqlServer;
                    break;
                case DatabaseType.MySql:
                    tabDatabaseDetail.SelectedTab = tabPageMySql;
                    break;
                case DatabaseType.Oracle:
                    tabDatabaseDetail.SelectedTab = tabPageOracle;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 检查Oracle客户端程序是否安装，并且判断64位系统方面的问题
        /// </summary>
        /// <param name="bit">操作系统位数</param>
        /// <returns></returns>
        private bool ProcessOracleClient(out string bit)
        {
            bool hasInstallOracleClient = false;
            string client = @"SOFTWARE\ORACLE";
            bit = GetSystemAddressWidth();
            RegistryKey subRegistry = null;
            if (bit == "64")
            {
                subRegistry = Registry.LocalMachine.OpenSubKey(client);      //检测具体的子项目
            }
            else if (bit == "32")
            {
                subRegistry = Registry.LocalMachine.OpenSubKey(client); //检测具体的子项目
            }

            if (subRegistry != null)
            {
                string[] subKeyNames = subRegistry.GetSubKeyNames();
                foreach (string keyName in subKeyNames)
                {
                    if (keyName.ToLower().Contains("key_ora"))
                    {
                        hasInstallOracleClient = true;
                        return hasInstallOracleClient;
                    }
                }

            }
            return hasInstallOracleClient;
        }

        /// <summary>
        /// Does the reverse of SelectConfig, copying only the current tab's fields into settings,
        /// which must be non-null. Under SqlServer the user name and password are written even with
        /// Windows authentication, and AuthType gets the index text that SelectConfig reads back.
        /// </summary>
        public void GetSetting(ref ManualExportSettings settings)
        {
            settings.DBType = this.cmbDatabaseType.SelectedItem.ToString();
            switch ((DatabaseType)Enum.Parse(typeof(DatabaseType), settings.DBType))
            {
                case DatabaseType.SqlServer:
                    settings.Server = this.txtSqlServerServerName.Text;
                    settings.UserName = this.txtSqlServerUserName.Text;
                    settings.Password = this.txtSqlServerPassword.Text;
                    settings.AuthType = this.cmbSqlServerIdentity.SelectedIndex.ToString();
                    break;
                case DatabaseType.MySql:
                    settings.Server = this.txtMySqlServerName.Text;
                    settings.UserName = this.txtMySqlUserName.Text;
                    settings.Password = this.txtMySqlPassword.Text;
                    settings.CharSet = this.cmbMySqlEncoding.Text;
                    settings.Port = this.txtMySqlPort.Text;
                    break;
                case DatabaseType.Oracle:
                    settings.Server = this.txtOracleServerName.Text;
                    settings.Port = this.txtOraclePort.Text;
                    settings.UserName = this.txtOracleUserName.Text;
                    settings.Password = this.txtOraclePassword.Text;
                    settings.TableOwner = this.txtOracleTableUser.Text;
                    break;
                default:
                    break;
            }
            // Taken from the selected list item or, if none, the typed text; for Oracle this is
            // the service name.
            settings.DataBase = this.SelectedDatabase;

        }

        private void cmbDatabaseType_SelectedValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens a fixed help page with the system's default handler for the address.
        /// </summary>
        private void lnkOracleDetailInfoTip_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.help.example/tutorial/oraexp.aspx");
        }

        /// <summary>
        /// 获取当前系统的位数
        /// </summary>
        /// <returns></returns>
        private string GetSystemAddressWidth()
        {
            // Returns the AddressWidth text, "32" or "64". With several processors the last one
            // wins, and with none the result is null.
            // Mono has no WMI; there the width of the operating system stands for it.
            if (Type.GetType("Mono.Runtime") != null)
            {
                return Environment.Is64BitOperatingSystem ? "64" : "32";
            }
            // Queries WMI on the local machine for each processor's AddressWidth; the loop below
            // keeps the last value it reads.
            ConnectionOptions Conn = new ConnectionOptions();
            ManagementScope Scope = new ManagementScope(@"\\localhost", Conn);
            ObjectQuery Query = new ObjectQuery("select AddressWidth from Win32_Processor");
            ManagementObjectSearcher Searcher = new ManagementObjectSearcher(Scope, Query);
            ManagementObjectCollection Collection = Searcher.Get();
            string bitWidth = null;
            foreach (ManagementObject Services in Collection)
            {
                bitWidth = Services["AddressWidth"].ToString();
            }
            return bitWidth;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when disposing from code, then lets the base class
        /// release the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls and wires their events. The database-type items double
        /// as enum names. The identity items are replaced by Localize. The MySql encoding list
        /// starts with "utf8", which the constructor selects. The database combo keeps the default
        /// editable style, so names can be typed.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDeleteSetting = new System.Windows.Forms.Button();
            this.lblDatabaseType = new System.Windows.Forms.Label();
            this.lblDatabaseName = new System.Windows.Forms.Label();
            this.btnConnectionTest = new System.Windows.Forms.Button();
            this.lblSelectDatabase = new System.Windows.Forms.Label();
            this.label_SavedSetting = new System.Windows.Forms.Label();
            this.cmbSelectDatabase = new System.Windows.Forms.ComboBox();
            this.cmbDatabaseType = new Octopus.UIFramework.Controls.OctopusComboBox();
            this.txtConnectionTestInfo = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.tabDatabaseDetail = new Octopus.UIFramework.Controls.OctopusWizardPage();
            this.tabPageSqlServer = new Octopus.UIFramework.Controls.OctopusTabPage();
            this.txtSqlServerPassword = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.lblSqlServerPassword = new System.Windows.Forms.Label();
            this.txtSqlServerUserName = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.lblSqlServerUserName = new System.Windows.Forms.Label();
            this.cmbSqlServerIdentity = new Octopus.UIFramework.Controls.OctopusComboBox();
            this.lblSqlServerIdentity = new System.Windows.Forms.Label();
            this.txtSqlServerServerName = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.lblSqlServerServerName = new System.Windows.Forms.Label();
            this.tabPageMySql = new Octopus.UIFramework.Controls.OctopusTabPage();
            this.cmbMySqlEncoding = new Octopus.UIFramework.Controls.OctopusComboBox();
            this.lblMySqlEncoding = new System.Windows.Forms.Label();
            this.txtMySqlPassword = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.lblMySqlPassword = new System.Windows.Forms.Label();
            this.txtMySqlUserName = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.lblMySqlUserName = new System.Windows.Forms.Label();
            this.txtMySqlPort = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.lblMySqlPort = new System.Windows.Forms.Label();
            this.txtMySqlServerName = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.lblMySqlServerName = new System.Windows.Forms.Label();
            this.tabPageOracle = new Octopus.UIFramework.Controls.OctopusTabPage();
            this.lnkOracleDetailInfoTip = new System.Windows.Forms.LinkLabel();
            this.lblOracleDetailInfoTip = new System.Windows.Forms.Label();
            this.txtOracleTableUser = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.lblOracleTableUser = new System.Windows.Forms.Label();
            this.txtOraclePassword = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.lblOraclePassword = new System.Windows.Forms.Label();
            this.txtOracleUserName = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.lblOracleUserName = new System.Windows.Forms.Label();
            this.txtOraclePort = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.lblOraclePort = new System.Windows.Forms.Label();
            this.txtOracleServerName = new Octopus.UIFramework.Controls.OctopusCircleTextBox();
            this.lblOracleServerName = new System.Windows.Forms.Label();
            this.cmbSelectSavedSetting = new Octopus.UIFramework.Controls.OctopusComboBox();
            this.tabDatabaseDetail.SuspendLayout();
            this.tabPageSqlServer.SuspendLayout();
            this.tabPageMySql.SuspendLayout();
            this.tabPageOracle.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDeleteSetting
            // 
            this.btnDeleteSetting.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.btnDeleteSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.btnDeleteSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.btnDeleteSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeleteSetting.Location = new System.Drawing.Point(538, 41);
            this.btnDeleteSetting.Margin = new System.Windows.Forms.Padding(0);
            this.btnDeleteSetting.Name = "btnDeleteSetting";
            this.btnDeleteSetting.Size = new System.Drawing.Size(165, 27);
            this.btnDeleteSetting.TabIndex = 0;
            this.btnDeleteSetting.Text = "删除配置";
            this.btnDeleteSetting.UseVisualStyleBackColor = true;
            this.btnDeleteSetting.Click += new System.EventHandler(this.btnDeleteSetting_Click);
            // 
            // lblDatabaseType
            // 
            this.lblDatabaseType.AutoSize = true;
            this.lblDatabaseType.Location = new System.Drawing.Point(16, 90);
            this.lblDatabaseType.Name = "lblDatabaseType";
            this.lblDatabaseType.Size = new System.Drawing.Size(89, 12);
            this.lblDatabaseType.TabIndex = 0;
            this.lblDatabaseType.Text = "选择数据库类型";
            // 
            // lblDatabaseName
            // 
            this.lblDatabaseName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblDatabaseName.AutoSize = true;
            this.lblDatabaseName.Location = new System.Drawing.Point(16, 472);
            this.lblDatabaseName.Name = "lblDatabaseName";
            this.lblDatabaseName.Size = new System.Drawing.Size(65, 12);
            this.lblDatabaseName.TabIndex = 0;
            this.lblDatabaseName.Text = "数据库名称";
            // 
            // btnConnectionTest
            // 
            this.btnConnectionTest.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.btnConnectionTest.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.btnConnectionTest.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.btnConnectionTest.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.btnConnectionTest.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConnectionTest.Location = new System.Drawing.Point(536, 465);
            this.btnConnectionTest.Margin = new System.Windows.Forms.Padding(0);
            this.btnConnectionTest.Name = "btnConnectionTest";
            this.btnConnectionTest.Size = new System.Drawing.Size(165, 27);
            this.btnConnectionTest.TabIndex = 5;
            this.btnConnectionTest.Text = "测试连接";
            this.btnConnectionTest.UseVisualStyleBackColor = true;
            this.btnConnectionTest.Click += new System.EventHandler(this.btnConnectionTest_Click);
            // 
            // lblSelectDatabase
            // 
            this.lblSelectDatabase.AutoSize = true;
            this.lblSelectDatabase.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSelectDatabase.Font = new System.Drawing.Font("Microsoft YaHei UI", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, 134);
            this.lblSelectDatabase.Location = new System.Drawing.Point(0, 0);
            this.lblSelectDatabase.Name = "lblSelectDatabase";
            this.lblSelectDatabase.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.lblSelectDatabase.Size = new System.Drawing.Size(137, 22);
            this.lblSelectDatabase.TabIndex = 0;
            this.lblSelectDatabase.Text = "设置数据库信息";
            // 
            // label_SavedSetting
            // 
            this.label_SavedSetting.AutoSize = true;
            this.label_SavedSetting.Location = new System.Drawing.Point(18, 48);
            this.label_SavedSetting.Name = "label_SavedSetting";
            this.label_SavedSetting.Size = new System.Drawing.Size(77, 12);
            this.label_SavedSetting.TabIndex = 1;
            this.label_SavedSetting.Text = "已保存的配置";
            // 
            // cmbSelectDatabase
            // 
            this.cmbSelectDatabase.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.cmbSelectDatabase.BackColor = System.Drawing.Color.White;
            this.cmbSelectDatabase.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.cmbSelectDatabase.ForeColor = System.Drawing.Color.FromArgb(34, 34, 34);
            this.cmbSelectDatabase.FormattingEnabled = true;
            this.cmbSelectDatabase.Location = new System.Drawing.Point(120, 466);
            this.cmbSelectDatabase.Name = "cmbSelectDatabase";
            this.cmbSelectDatabase.Size = new System.Drawing.Size(412, 25);
            this.cmbSelectDatabase.TabIndex = 6;
            this.cmbSelectDatabase.DropDown += new System.EventHandler(this.cmbSelectDatabase_DropDown);
            // 
            // cmbDatabaseType
            // 
            this.cmbDatabaseType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDatabaseType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDatabaseType.FontSize = Octopus.UIFramework.OctopusLinkSize.Small;
            this.cmbDatabaseType.FontWeight = Octopus.UIFramework.OctopusLinkWeight.Regular;
            this.cmbDatabaseType.Items.AddRange(new object[] {
            "SqlServer",
            "MySql",
            "Oracle"});
            this.cmbDatabaseType.Location = new System.Drawing.Point(111, 83);
            this.cmbDatabaseType.Name = "cmbDatabaseType";
            this.cmbDatabaseType.Size = new System.Drawing.Size(592, 27);
            this.cmbDatabaseType.TabIndex = 1;
            this.cmbDatabaseType.SelectedIndexChanged += new System.EventHandler(this.cmbDatabaseType_SelectedIndexChanged);
            this.cmbDatabaseType.SelectedValueChanged += new System.EventHandler(this.cmbDatabaseType_SelectedValueChanged);
            // 
            // txtConnectionTestInfo
            // 
            this.txtConnectionTestInfo.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.txtConnectionTestInfo.BoxText = "";
            this.txtConnectionTestInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.txtConnectionTestInfo.Location = new System.Drawing.Point(0, 499);
            this.txtConnectionTestInfo.MaxLength = 32767;
            this.txtConnectionTestInfo.MinimumSize = new System.Drawing.Size(12, 40);
            this.txtConnectionTestInfo.Multiline = true;
            this.txtConnectionTestInfo.Name = "txtConnectionTestInfo";
            this.txtConnectionTestInfo.Padding = new System.Windows.Forms.Padding(24, 0, 24, 0);
            this.txtConnectionTestInfo.PasswordChar = '\0';
            this.txtConnectionTestInfo.ReadOnly = false;
            this.txtConnectionTestInfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtConnectionTestInfo.ShowTextWhenNull = true;
            this.txtConnectionTestInfo.Size = new System.Drawing.Size(725, 101);
            this.txtConnectionTestInfo.TabIndex = 0;
            this.txtConnectionTestInfo.TextWhenNull = "";
            // 
            // tabDatabaseDetail
            // 
            this.tabDatabaseDetail.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabDatabaseDetail.BottomBorderColor = System.Drawing.Color.White;
            this.tabDatabaseDetail.Controls.Add(this.tabPageSqlServer);
            this.tabDatabaseDetail.Controls.Add(this.tabPageMySql);
            this.tabDatabaseDetail.Controls.Add(this.tabPageOracle);
            this.tabDatabaseDetail.CustomBackground = false;
            this.tabDatabaseDetail.FontSize = Octopus.UIFramework.OctopusTabControlSize.Small;
            this.tabDatabaseDetail.FontWeight = Octopus.UIFramework.OctopusTabControlWeight.Light;
            this.tabDatabaseDetail.ItemSize = new System.Drawing.Size(50, 1);
            this.tabDatabaseDetail.Location = new System.Drawing.Point(18, 126);
            this.tabDatabaseDetail.Margin = new System.Windows.Forms.Padding(0);
            this.tabDatabaseDetail.Name = "tabDatabaseDetail";
            this.tabDatabaseDetail.SelectedIndex = 1;
            this.tabDatabaseDetail.ShowToolTips = true;
            this.tabDatabaseDetail.Size = new System.Drawing.Size(698, 325);
            this.tabDatabaseDetail.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabDatabaseDetail.TabIndex = 0;
            this.tabDatabaseDetail.TabItemSize = new System.Drawing.Size(50, 1);
            this.tabDatabaseDetail.UseStyleColors = false;
            // 
            // tabPageSqlServer
            // 
            this.tabPageSqlServer.Controls.Add(this.txtSqlServerPassword);
            this.tabPageSqlServer.Controls.Add(this.lblSqlServerPassword);
            this.tabPageSqlServer.Controls.Add(this.txtSqlServerUserName);
            this.tabPageSqlServer.Controls.Add(this.lblSqlServerUserName);
            this.tabPageSqlServer.Controls.Add(this.cmbSqlServerIdentity);
            this.tabPageSqlServer.Controls.Add(this.lblSqlServerIdentity);
            this.tabPageSqlServer.Controls.Add(this.txtSqlServerServerName);
            this.tabPageSqlServer.Controls.Add(this.lblSqlServerServerName);
            this.tabPageSqlServer.CustomBackground = false;
            this.tabPageSqlServer.HorizontalScrollbar = false;
            this.tabPageSqlServer.HorizontalScrollbarBarColor = true;
            this.tabPageSqlServer.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageSqlServer.HorizontalScrollbarSize = 10;
            this.tabPageSqlServer.Identification = null;
            this.tabPageSqlServer.IsAllowClose = false;
            this.tabPageSqlServer.IsCloseWithDispose = true;
            this.tabPageSqlServer.Location = new System.Drawing.Point(2, 5);
            this.tabPageSqlServer.Name = "tabPageSqlServer";
            this.tabPageSqlServer.Size = new System.Drawing.Size(694, 318);
            this.tabPageSqlServer.TabIndex = 0;
            this.tabPageSqlServer.Text = "SqlServer";
            this.tabPageSqlServer.ToolTipText = "SqlServer";
            this.tabPageSqlServer.VerticalScrollbar = false;
            this.tabPageSqlServer.VerticalScrollbarBarColor = true;
            this.tabPageSqlServer.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageSqlServer.VerticalScrollbarSize = 10;
            // 
            // txtSqlServerPassword
            // 
            this.txtSqlServerPassword.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.txtSqlServerPassword.BoxText = "";
            this.txtSqlServerPassword.Location = new System.Drawing.Point(149, 125);
            this.txtSqlServerPassword.MaxLength = 32767;
            this.txtSqlServerPassword.MinimumSize = new System.Drawing.Size(536, 28);
            this.txtSqlServerPassword.Name = "txtSqlServerPassword";
            this.txtSqlServerPassword.PasswordChar = '*';
            this.txtSqlServerPassword.ReadOnly = false;
            this.txtSqlServerPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSqlServerPassword.ShowTextWhenNull = true;
            this.txtSqlServerPassword.Size = new System.Drawing.Size(536, 28);
            this.txtSqlServerPassword.TabIndex = 4;
            this.txtSqlServerPassword.TextWhenNull = "";
            // 
            // lblSqlServerPassword
            // 
            this.lblSqlServerPassword.AutoSize = true;
            this.lblSqlServerPassword.BackColor = System.Drawing.Color.White;
            this.lblSqlServerPassword.Location = new System.Drawing.Point(30, 134);
            this.lblSqlServerPassword.Name = "lblSqlServerPassword";
            this.lblSqlServerPassword.Size = new System.Drawing.Size(29, 12);
            this.lblSqlServerPassword.TabIndex = 0;
            this.lblSqlServerPassword.Text = "密码";
            // 
            // txtSqlServerUserName
            // 
            this.txtSqlServerUserName.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.txtSqlServerUserName.BoxText = "";
            this.txtSqlServerUserName.Location = new System.Drawing.Point(149, 87);
            this.txtSqlServerUserName.Margin = new System.Windows.Forms.Padding(0);
            this.txtSqlServerUserName.MaxLength = 32767;
            this.txtSqlServerUserName.MinimumSize = new System.Drawing.Size(536, 28);
            this.txtSqlServerUserName.Name = "txtSqlServerUserName";
            this.txtSqlServerUserName.PasswordChar = '\0';
            this.txtSqlServerUserName.ReadOnly = false;
            this.txtSqlServerUserName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSqlServerUserName.ShowTextWhenNull = true;
            this.txtSqlServerUserName.Size = new System.Drawing.Size(536, 28);
            this.txtSqlServerUserName.TabIndex = 3;
            this.txtSqlServerUserName.TextWhenNull = "";
            // 
            // lblSqlServerUserName
            // 
            this.lblSqlServerUserName.AutoSize = true;
            this.lblSqlServerUserName.BackColor = System.Drawing.Color.White;
            this.lblSqlServerUserName.Location = new System.Drawing.Point(30, 96);
            this.lblSqlServerUserName.Name = "lblSqlServerUserName";
            this.lblSqlServerUserName.Size = new System.Drawing.Size(41, 12);
            this.lblSqlServerUserName.TabIndex = 0;
            this.lblSqlServerUserName.Text = "用户名";
            // 
            // cmbSqlServerIdentity
            // 
            this.cmbSqlServerIdentity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSqlServerIdentity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSqlServerIdentity.FontSize = Octopus.UIFramework.OctopusLinkSize.Small;
            this.cmbSqlServerIdentity.FontWeight = Octopus.UIFramework.OctopusLinkWeight.Regular;
            this.cmbSqlServerIdentity.Items.AddRange(new object[] {
            "Windows 身份验证",
            "SqlServer 身份验证"});
            this.cmbSqlServerIdentity.Location = new System.Drawing.Point(149, 50);
            this.cmbSqlServerIdentity.MinimumSize = new System.Drawing.Size(536, 0);
            this.cmbSqlServerIdentity.Name = "cmbSqlServerIdentity";
            this.cmbSqlServerIdentity.Size = new System.Drawing.Size(536, 22);
            this.cmbSqlServerIdentity.TabIndex = 2;
            this.cmbSqlServerIdentity.SelectedIndexChanged += new System.EventHandler(this.cmbSqlServerIdentity_SelectedIndexChanged);
            // 
            // lblSqlServerIdentity
            // 
            this.lblSqlServerIdentity.AutoSize = true;
            this.lblSqlServerIdentity.BackColor = System.Drawing.Color.White;
            this.lblSqlServerIdentity.Location = new System.Drawing.Point(30, 58);
            this.lblSqlServerIdentity.Name = "lblSqlServerIdentity";
            this.lblSqlServerIdentity.Size = new System.Drawing.Size(53, 12);
            this.lblSqlServerIdentity.TabIndex = 0;
            this.lblSqlServerIdentity.Text = "身份验证";
            // 
            // txtSqlServerServerName
            // 
            this.txtSqlServerServerName.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.txtSqlServerServerName.BoxText = "127.0.0.1";
            this.txtSqlServerServerName.Location = new System.Drawing.Point(149, 12);
            this.txtSqlServerServerName.Margin = new System.Windows.Forms.Padding(0);
            this.txtSqlServerServerName.MaxLength = 32767;
            this.txtSqlServerServerName.MinimumSize = new System.Drawing.Size(536, 28);
            this.txtSqlServerServerName.Name = "txtSqlServerServerName";
            this.txtSqlServerServerName.PasswordChar = '\0';
            this.txtSqlServerServerName.ReadOnly = false;
            this.txtSqlServerServerName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtSqlServerServerName.ShowTextWhenNull = true;
            this.txtSqlServerServerName.Size = new System.Drawing.Size(536, 28);
            this.txtSqlServerServerName.TabIndex = 1;
            this.txtSqlServerServerName.TextWhenNull = "";
            // 
            // lblSqlServerServerName
            // 
            this.lblSqlServerServerName.AutoSize = true;
            this.lblSqlServerServerName.BackColor = System.Drawing.Color.White;
            this.lblSqlServerServerName.Location = new System.Drawing.Point(30, 20);
            this.lblSqlServerServerName.Name = "lblSqlServerServerName";
            this.lblSqlServerServerName.Size = new System.Drawing.Size(65, 12);
            this.lblSqlServerServerName.TabIndex = 0;
            this.lblSqlServerServerName.Text = "服务器名称";
            // 
            // tabPageMySql
            // 
            this.tabPageMySql.Controls.Add(this.cmbMySqlEncoding);
            this.tabPageMySql.Controls.Add(this.lblMySqlEncoding);
            this.tabPageMySql.Controls.Add(this.txtMySqlPassword);
            this.tabPageMySql.Controls.Add(this.lblMySqlPassword);
            this.tabPageMySql.Controls.Add(this.txtMySqlUserName);
            this.tabPageMySql.Controls.Add(this.lblMySqlUserName);
            this.tabPageMySql.Controls.Add(this.txtMySqlPort);
            this.tabPageMySql.Controls.Add(this.lblMySqlPort);
            this.tabPageMySql.Controls.Add(this.txtMySqlServerName);
            this.tabPageMySql.Controls.Add(this.lblMySqlServerName);
            this.tabPageMySql.CustomBackground = false;
            this.tabPageMySql.HorizontalScrollbar = false;
            this.tabPageMySql.HorizontalScrollbarBarColor = true;
            this.tabPageMySql.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageMySql.HorizontalScrollbarSize = 10;
            this.tabPageMySql.Identification = null;
            this.tabPageMySql.IsAllowClose = false;
            this.tabPageMySql.IsCloseWithDispose = true;
            this.tabPageMySql.Location = new System.Drawing.Point(2, 5);
            this.tabPageMySql.Name = "tabPageMySql";
            this.tabPageMySql.Size = new System.Drawing.Size(694, 318);
            this.tabPageMySql.TabIndex = 1;
            this.tabPageMySql.Text = "MySql";
            this.tabPageMySql.ToolTipText = "MySql";
            this.tabPageMySql.VerticalScrollbar = false;
            this.tabPageMySql.VerticalScrollbarBarColor = true;
            this.tabPageMySql.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageMySql.VerticalScrollbarSize = 10;
            // 
            // cmbMySqlEncoding
            // 
            this.cmbMySqlEncoding.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMySqlEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMySqlEncoding.FontSize = Octopus.UIFramework.OctopusLinkSize.Small;
            this.cmbMySqlEncoding.FontWeight = Octopus.UIFramework.OctopusLinkWeight.Regular;
            this.cmbMySqlEncoding.Items.AddRange(new object[] {
            "utf8",
            "gbk",
            "gb2312",
            "big5",
            "latin1",
            "ascii",
            "utf8mb4"});
            this.cmbMySqlEncoding.Location = new System.Drawing.Point(150, 165);
            this.cmbMySqlEncoding.MinimumSize = new System.Drawing.Size(536, 0);
            this.cmbMySqlEncoding.Name = "cmbMySqlEncoding";
            this.cmbMySqlEncoding.Size = new System.Drawing.Size(536, 27);
            this.cmbMySqlEncoding.TabIndex = 5;
            // 
            // lblMySqlEncoding
            // 
            this.lblMySqlEncoding.AutoSize = true;
            this.lblMySqlEncoding.BackColor = System.Drawing.Color.White;
            this.lblMySqlEncoding.Location = new System.Drawing.Point(30, 172);
            this.lblMySqlEncoding.Name = "lblMySqlEncoding";
            this.lblMySqlEncoding.Size = new System.Drawing.Size(65, 12);
            this.lblMySqlEncoding.TabIndex = 0;
            this.lblMySqlEncoding.Text = "数据库编码";
            // 
            // txtMySqlPassword
            // 
            this.txtMySqlPassword.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.txtMySqlPassword.BoxText = "";
            this.txtMySqlPassword.Location = new System.Drawing.Point(150, 126);
            this.txtMySqlPassword.MaxLength = 32767;
            this.txtMySqlPassword.MinimumSize = new System.Drawing.Size(536, 28);
            this.txtMySqlPassword.Name = "txtMySqlPassword";
            this.txtMySqlPassword.PasswordChar = '*';
            this.txtMySqlPassword.ReadOnly = false;
            this.txtMySqlPassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMySqlPassword.ShowTextWhenNull = true;
            this.txtMySqlPassword.Size = new System.Drawing.Size(536, 28);
            this.txtMySqlPassword.TabIndex = 4;
            this.txtMySqlPassword.TextWhenNull = "";
            // 
            // lblMySqlPassword
            // 
            this.lblMySqlPassword.AutoSize = true;
            this.lblMySqlPassword.BackColor = System.Drawing.Color.White;
            this.lblMySqlPassword.Location = new System.Drawing.Point(30, 134);
            this.lblMySqlPassword.Name = "lblMySqlPassword";
            this.lblMySqlPassword.Size = new System.Drawing.Size(29, 12);
            this.lblMySqlPassword.TabIndex = 0;
            this.lblMySqlPassword.Text = "密码";
            // 
            // txtMySqlUserName
            // 
            this.txtMySqlUserName.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.txtMySqlUserName.BoxText = "";
            this.txtMySqlUserName.Location = new System.Drawing.Point(150, 88);
            this.txtMySqlUserName.MaxLength = 32767;
            this.txtMySqlUserName.MinimumSize = new System.Drawing.Size(536, 28);
            this.txtMySqlUserName.Name = "txtMySqlUserName";
            this.txtMySqlUserName.PasswordChar = '\0';
            this.txtMySqlUserName.ReadOnly = false;
            this.txtMySqlUserName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMySqlUserName.ShowTextWhenNull = true;
            this.txtMySqlUserName.Size = new System.Drawing.Size(536, 28);
            this.txtMySqlUserName.TabIndex = 3;
            this.txtMySqlUserName.TextWhenNull = "";
            // 
            // lblMySqlUserName
            // 
            this.lblMySqlUserName.AutoSize = true;
            this.lblMySqlUserName.BackColor = System.Drawing.Color.White;
            this.lblMySqlUserName.Location = new System.Drawing.Point(30, 96);
            this.lblMySqlUserName.Name = "lblMySqlUserName";
            this.lblMySqlUserName.Size = new System.Drawing.Size(41, 12);
            this.lblMySqlUserName.TabIndex = 0;
            this.lblMySqlUserName.Text = "用户名";
            // 
            // txtMySqlPort
            // 
            this.txtMySqlPort.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.txtMySqlPort.BoxText = "3306";
            this.txtMySqlPort.Location = new System.Drawing.Point(150, 50);
            this.txtMySqlPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtMySqlPort.MaxLength = 32767;
            this.txtMySqlPort.MinimumSize = new System.Drawing.Size(536, 28);
            this.txtMySqlPort.Name = "txtMySqlPort";
            this.txtMySqlPort.PasswordChar = '\0';
            this.txtMySqlPort.ReadOnly = false;
            this.txtMySqlPort.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMySqlPort.ShowTextWhenNull = true;
            this.txtMySqlPort.Size = new System.Drawing.Size(536, 28);
            this.txtMySqlPort.TabIndex = 2;
            this.txtMySqlPort.TextWhenNull = "";
            // 
            // lblMySqlPort
            // 
            this.lblMySqlPort.AutoSize = true;
            this.lblMySqlPort.BackColor = System.Drawing.Color.White;
            this.lblMySqlPort.Location = new System.Drawing.Point(30, 58);
            this.lblMySqlPort.Name = "lblMySqlPort";
            this.lblMySqlPort.Size = new System.Drawing.Size(29, 12);
            this.lblMySqlPort.TabIndex = 0;
            this.lblMySqlPort.Text = "端口";
            // 
            // txtMySqlServerName
            // 
            this.txtMySqlServerName.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.txtMySqlServerName.BoxText = "";
            this.txtMySqlServerName.Location = new System.Drawing.Point(149, 12);
            this.txtMySqlServerName.MaxLength = 32767;
            this.txtMySqlServerName.MinimumSize = new System.Drawing.Size(536, 28);
            this.txtMySqlServerName.Name = "txtMySqlServerName";
            this.txtMySqlServerName.PasswordChar = '\0';
            this.txtMySqlServerName.ReadOnly = false;
            this.txtMySqlServerName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtMySqlServerName.ShowTextWhenNull = true;
            this.txtMySqlServerName.Size = new System.Drawing.Size(536, 28);
            this.txtMySqlServerName.TabIndex = 1;
            this.txtMySqlServerName.TextWhenNull = "";
            // 
            // lblMySqlServerName
            // 
            this.lblMySqlServerName.AutoSize = true;
            this.lblMySqlServerName.BackColor = System.Drawing.Color.White;
            this.lblMySqlServerName.Location = new System.Drawing.Point(30, 20);
            this.lblMySqlServerName.Name = "lblMySqlServerName";
            this.lblMySqlServerName.Size = new System.Drawing.Size(65, 12);
            this.lblMySqlServerName.TabIndex = 0;
            this.lblMySqlServerName.Text = "服务器名称";
            // 
            // tabPageOracle
            // 
            this.tabPageOracle.Controls.Add(this.lnkOracleDetailInfoTip);
            this.tabPageOracle.Controls.Add(this.lblOracleDetailInfoTip);
            this.tabPageOracle.Controls.Add(this.txtOracleTableUser);
            this.tabPageOracle.Controls.Add(this.lblOracleTableUser);
            this.tabPageOracle.Controls.Add(this.txtOraclePassword);
            this.tabPageOracle.Controls.Add(this.lblOraclePassword);
            this.tabPageOracle.Controls.Add(this.txtOracleUserName);
            this.tabPageOracle.Controls.Add(this.lblOracleUserName);
            this.tabPageOracle.Controls.Add(this.txtOraclePort);
            this.tabPageOracle.Controls.Add(this.lblOraclePort);
            this.tabPageOracle.Controls.Add(this.txtOracleServerName);
            this.tabPageOracle.Controls.Add(this.lblOracleServerName);
            this.tabPageOracle.CustomBackground = false;
            this.tabPageOracle.HorizontalScrollbar = false;
            this.tabPageOracle.HorizontalScrollbarBarColor = true;
            this.tabPageOracle.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPageOracle.HorizontalScrollbarSize = 10;
            this.tabPageOracle.Identification = null;
            this.tabPageOracle.IsAllowClose = false;
            this.tabPageOracle.IsCloseWithDispose = true;
            this.tabPageOracle.Location = new System.Drawing.Point(2, 5);
            this.tabPageOracle.Name = "tabPageOracle";
            this.tabPageOracle.Size = new System.Drawing.Size(694, 318);
            this.tabPageOracle.TabIndex = 2;
            this.tabPageOracle.Text = "Oracle";
            this.tabPageOracle.ToolTipText = "Oracle";
            this.tabPageOracle.VerticalScrollbar = false;
            this.tabPageOracle.VerticalScrollbarBarColor = true;
            this.tabPageOracle.VerticalScrollbarHighlightOnWheel = false;
            this.tabPageOracle.VerticalScrollbarSize = 10;
            // 
            // lnkOracleDetailInfoTip
            // 
            this.lnkOracleDetailInfoTip.AutoSize = true;
            this.lnkOracleDetailInfoTip.BackColor = System.Drawing.Color.White;
            this.lnkOracleDetailInfoTip.Location = new System.Drawing.Point(601, 212);
            this.lnkOracleDetailInfoTip.Name = "lnkOracleDetailInfoTip";
            this.lnkOracleDetailInfoTip.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lnkOracleDetailInfoTip.Size = new System.Drawing.Size(80, 12);
            this.lnkOracleDetailInfoTip.TabIndex = 0;
            this.lnkOracleDetailInfoTip.TabStop = true;
            this.lnkOracleDetailInfoTip.Text = "详细配置说明";
            this.lnkOracleDetailInfoTip.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOracleDetailInfoTip_LinkClicked);
            // 
            // lblOracleDetailInfoTip
            // 
            this.lblOracleDetailInfoTip.AutoSize = true;
            this.lblOracleDetailInfoTip.BackColor = System.Drawing.Color.White;
            this.lblOracleDetailInfoTip.Location = new System.Drawing.Point(30, 212);
            this.lblOracleDetailInfoTip.Name = "lblOracleDetailInfoTip";
            this.lblOracleDetailInfoTip.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblOracleDetailInfoTip.Size = new System.Drawing.Size(434, 12);
            this.lblOracleDetailInfoTip.TabIndex = 0;
            this.lblOracleDetailInfoTip.Text = "提醒：您当前的操作系统为{0}位，必须安装Oracle {1}客户端运行时才能使用！";
            this.lblOracleDetailInfoTip.Visible = false;
            // 
            // txtOracleTableUser
            // 
            this.txtOracleTableUser.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.txtOracleTableUser.BoxText = "";
            this.txtOracleTableUser.Location = new System.Drawing.Point(150, 164);
            this.txtOracleTableUser.MaxLength = 32767;
            this.txtOracleTableUser.MinimumSize = new System.Drawing.Size(536, 28);
            this.txtOracleTableUser.Name = "txtOracleTableUser";
            this.txtOracleTableUser.PasswordChar = '\0';
            this.txtOracleTableUser.ReadOnly = false;
            this.txtOracleTableUser.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOracleTableUser.ShowTextWhenNull = true;
            this.txtOracleTableUser.Size = new System.Drawing.Size(536, 28);
            this.txtOracleTableUser.TabIndex = 5;
            this.txtOracleTableUser.TextWhenNull = "";
            // 
            // lblOracleTableUser
            // 
            this.lblOracleTableUser.AutoSize = true;
            this.lblOracleTableUser.BackColor = System.Drawing.Color.White;
            this.lblOracleTableUser.Location = new System.Drawing.Point(30, 172);
            this.lblOracleTableUser.Name = "lblOracleTableUser";
            this.lblOracleTableUser.Size = new System.Drawing.Size(65, 12);
            this.lblOracleTableUser.TabIndex = 0;
            this.lblOracleTableUser.Text = "表所属用户";
            // 
            // txtOraclePassword
            // 
            this.txtOraclePassword.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.txtOraclePassword.BoxText = "";
            this.txtOraclePassword.Location = new System.Drawing.Point(150, 126);
            this.txtOraclePassword.MaxLength = 32767;
            this.txtOraclePassword.MinimumSize = new System.Drawing.Size(536, 28);
            this.txtOraclePassword.Name = "txtOraclePassword";
            this.txtOraclePassword.PasswordChar = '*';
            this.txtOraclePassword.ReadOnly = false;
            this.txtOraclePassword.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOraclePassword.ShowTextWhenNull = true;
            this.txtOraclePassword.Size = new System.Drawing.Size(536, 28);
            this.txtOraclePassword.TabIndex = 4;
            this.txtOraclePassword.TextWhenNull = "";
            // 
            // lblOraclePassword
            // 
            this.lblOraclePassword.AutoSize = true;
            this.lblOraclePassword.BackColor = System.Drawing.Color.White;
            this.lblOraclePassword.Location = new System.Drawing.Point(30, 134);
            this.lblOraclePassword.Name = "lblOraclePassword";
            this.lblOraclePassword.Size = new System.Drawing.Size(29, 12);
            this.lblOraclePassword.TabIndex = 0;
            this.lblOraclePassword.Text = "密码";
            // 
            // txtOracleUserName
            // 
            this.txtOracleUserName.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.txtOracleUserName.BoxText = "";
            this.txtOracleUserName.Location = new System.Drawing.Point(150, 88);
            this.txtOracleUserName.MaxLength = 32767;
            this.txtOracleUserName.MinimumSize = new System.Drawing.Size(536, 28);
            this.txtOracleUserName.Name = "txtOracleUserName";
            this.txtOracleUserName.PasswordChar = '\0';
            this.txtOracleUserName.ReadOnly = false;
            this.txtOracleUserName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOracleUserName.ShowTextWhenNull = true;
            this.txtOracleUserName.Size = new System.Drawing.Size(536, 28);
            this.txtOracleUserName.TabIndex = 3;
            this.txtOracleUserName.TextWhenNull = "";
            // 
            // lblOracleUserName
            // 
            this.lblOracleUserName.AutoSize = true;
            this.lblOracleUserName.BackColor = System.Drawing.Color.White;
            this.lblOracleUserName.Location = new System.Drawing.Point(30, 96);
            this.lblOracleUserName.Name = "lblOracleUserName";
            this.lblOracleUserName.Size = new System.Drawing.Size(41, 12);
            this.lblOracleUserName.TabIndex = 0;
            this.lblOracleUserName.Text = "用户名";
            // 
            // txtOraclePort
            // 
            this.txtOraclePort.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.txtOraclePort.BoxText = "1521";
            this.txtOraclePort.Location = new System.Drawing.Point(150, 50);
            this.txtOraclePort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOraclePort.MaxLength = 32767;
            this.txtOraclePort.MinimumSize = new System.Drawing.Size(536, 28);
            this.txtOraclePort.Name = "txtOraclePort";
            this.txtOraclePort.PasswordChar = '\0';
            this.txtOraclePort.ReadOnly = false;
            this.txtOraclePort.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOraclePort.ShowTextWhenNull = true;
            this.txtOraclePort.Size = new System.Drawing.Size(536, 28);
            this.txtOraclePort.TabIndex = 2;
            this.txtOraclePort.TextWhenNull = "";
            // 
            // lblOraclePort
            // 
            this.lblOraclePort.AutoSize = true;
            this.lblOraclePort.BackColor = System.Drawing.Color.White;
            this.lblOraclePort.Location = new System.Drawing.Point(30, 58);
            this.lblOraclePort.Name = "lblOraclePort";
            this.lblOraclePort.Size = new System.Drawing.Size(29, 12);
            this.lblOraclePort.TabIndex = 0;
            this.lblOraclePort.Text = "端口";
            // 
            // txtOracleServerName
            // 
            this.txtOracleServerName.BorderColor = System.Drawing.Color.FromArgb(217, 221, 240);
            this.txtOracleServerName.BoxText = "";
            this.txtOracleServerName.Location = new System.Drawing.Point(150, 12);
            this.txtOracleServerName.MaxLength = 32767;
            this.txtOracleServerName.MinimumSize = new System.Drawing.Size(536, 28);
            this.txtOracleServerName.Name = "txtOracleServerName";
            this.txtOracleServerName.PasswordChar = '\0';
            this.txtOracleServerName.ReadOnly = false;
            this.txtOracleServerName.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtOracleServerName.ShowTextWhenNull = true;
            this.txtOracleServerName.Size = new System.Drawing.Size(536, 28);
            this.txtOracleServerName.TabIndex = 1;
            this.txtOracleServerName.TextWhenNull = "";
            // 
            // lblOracleServerName
            // 
            this.lblOracleServerName.AutoSize = true;
            this.lblOracleServerName.BackColor = System.Drawing.Color.White;
            this.lblOracleServerName.Location = new System.Drawing.Point(30, 20);
            this.lblOracleServerName.Name = "lblOracleServerName";
            this.lblOracleServerName.Size = new System.Drawing.Size(65, 12);
            this.lblOracleServerName.TabIndex = 0;
            this.lblOracleServerName.Text = "服务器名称";
            // 
            // cmbSelectSavedSetting
            // 
            this.cmbSelectSavedSetting.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSelectSavedSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSelectSavedSetting.FontSize = Octopus.UIFramework.OctopusLinkSize.Small;
            this.cmbSelectSavedSetting.FontWeight = Octopus.UIFramework.OctopusLinkWeight.Regular;
            this.cmbSelectSavedSetting.Location = new System.Drawing.Point(111, 41);
            this.cmbSelectSavedSetting.Name = "cmbSelectSavedSetting";
            this.cmbSelectSavedSetting.Size = new System.Drawing.Size(421, 27);
            this.cmbSelectSavedSetting.TabIndex = 0;
            this.cmbSelectSavedSetting.SelectedValueChanged += new System.EventHandler(this.cmbSelectSavedSetting_SelectedValueChanged);
            // 
            // XDatabaseSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.cmbSelectDatabase);
            this.Controls.Add(this.label_SavedSetting);
            this.Controls.Add(this.btnConnectionTest);
            this.Controls.Add(this.cmbDatabaseType);
            this.Controls.Add(this.lblDatabaseName);
            this.Controls.Add(this.btnDeleteSetting);
            this.Controls.Add(this.txtConnectionTestInfo);
            this.Controls.Add(this.lblDatabaseType);
            this.Controls.Add(this.lblSelectDatabase);
            this.Controls.Add(this.tabDatabaseDetail);
            this.Controls.Add(this.cmbSelectSavedSetting);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "XDatabaseSettings";
            this.Size = new System.Drawing.Size(725, 600);
            this.tabDatabaseDetail.ResumeLayout(false);
            this.tabPageSqlServer.ResumeLayout(false);
            this.tabPageSqlServer.PerformLayout();
            this.tabPageMySql.ResumeLayout(false);
            this.tabPageMySql.PerformLayout();
            this.tabPageOracle.ResumeLayout(false);
            this.tabPageOracle.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// A drop-down list bound by BindSavedSetting, whose SelectedValue is a configuration name.
        /// </summary>
        private Octopus.UIFramework.Controls.OctopusComboBox cmbSelectSavedSetting;
        private System.Windows.Forms.Button btnDeleteSetting;
        private Octopus.UIFramework.Controls.OctopusComboBox cmbDatabaseType;
        private System.Windows.Forms.Label lblDatabaseType;
        private Octopus.UIFramework.Controls.OctopusWizardPage tabDatabaseDetail;
        private Octopus.UIFramework.Controls.OctopusTabPage tabPageSqlServer;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtSqlServerPassword;
        private System.Windows.Forms.Label lblSqlServerPassword;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtSqlServerUserName;
        private System.Windows.Forms.Label lblSqlServerUserName;
        /// <summary>
        /// Index 1 means SQL Server authentication in every method that reads it, and index 0 means
        /// Windows authentication.
        /// </summary>
        private Octopus.UIFramework.Controls.OctopusComboBox cmbSqlServerIdentity;
        private System.Windows.Forms.Label lblSqlServerIdentity;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtSqlServerServerName;
        private System.Windows.Forms.Label lblSqlServerServerName;
        private Octopus.UIFramework.Controls.OctopusTabPage tabPageMySql;
        private Octopus.UIFramework.Controls.OctopusComboBox cmbMySqlEncoding;
        private System.Windows.Forms.Label lblMySqlEncoding;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtMySqlPassword;
        private System.Windows.Forms.Label lblMySqlPassword;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtMySqlUserName;
        private System.Windows.Forms.Label lblMySqlUserName;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtMySqlPort;
        private System.Windows.Forms.Label lblMySqlPort;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtMySqlServerName;
        private System.Windows.Forms.Label lblMySqlServerName;
        private Octopus.UIFramework.Controls.OctopusTabPage tabPageOracle;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtOracleTableUser;
        private System.Windows.Forms.Label lblOracleTableUser;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtOraclePassword;
        private System.Windows.Forms.Label lblOraclePassword;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtOracleUserName;
        private System.Windows.Forms.Label lblOracleUserName;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtOraclePort;
        private System.Windows.Forms.Label lblOraclePort;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtOracleServerName;
        private System.Windows.Forms.Label lblOracleServerName;
        private System.Windows.Forms.Label lblDatabaseName;
        private System.Windows.Forms.Button btnConnectionTest;
        private Octopus.UIFramework.Controls.OctopusCircleTextBox txtConnectionTestInfo;
        private System.Windows.Forms.Label lblSelectDatabase;
        private System.Windows.Forms.Label label_SavedSetting;
        private System.Windows.Forms.LinkLabel lnkOracleDetailInfoTip;
        private System.Windows.Forms.Label lblOracleDetailInfoTip;
        /// <summary>
        /// An editable combo whose text is the chosen database, or the Oracle service name that
        /// GetConnectionString requires.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbSelectDatabase;
    }
}
