/*
 * A two-page WinForms wizard. On the first Next, the XDatabaseSettings page creates an exporter
 * and selects a database; then the table list and a grid of the runtime's schema fields are
 * filled, and a saved target and its mappings come back when that table still exists. The second
 * Next turns the grid rows that have a target into DataMapping items, saves them to user storage
 * and calls Finish. Finish pages through the runtime's rows and appends them through the shared
 * exporter. XAutoExportToDatabaseWizard overrides Finish to store a scheduled configuration
 * instead. Exceptions from either step are shown in Result and in a message box.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Octopus.Plugin.Contract;
using Octopus.UIFramework;
using Octopus.UIFramework.Forms;

namespace Octopus.Plugin.OfficialExport2DB
{
    /// <summary>
    /// Exports the task's rows to a database table: first the connection and database, then the
    /// table and which field goes to which column, then the rows page by page.
    /// </summary>
    public class XExportToDatabaseWizard : UserControl, IEnableControl
    {
        private const string sourceFieldString = "SourceField";
        /// <summary>
        /// The target column uses this constant as its header text as well as its name.
        /// </summary>
        private const string targetFieldString = "TargetField";
        /// <summary>
        /// Supplies the schema that fills the grid and the paged rows that Finish writes.
        /// </summary>
        private readonly IDataExporterRuntime _runtime;
        private readonly IUserConfigStorage _storage;
        /// <summary>
        /// Saved as ConfigType with the settings, so manual and automatic configurations stay apart
        /// in storage.
        /// </summary>
        private readonly ExporterType _type;
        /// <summary>
        /// Shared with the subclass, which reads Exporter.ConnectionString and TableOwner from it.
        /// </summary>
        protected readonly XDatabaseSettings DatabaseSettings;
        private readonly Panel _mappingPage = new Panel { Dock = DockStyle.Fill, Visible = false };
        private readonly ComboBox _tables = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly DataGridView _mappings = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        /// <summary>
        /// Holds the "exported/total" progress text and the last exception message.
        /// </summary>
        protected readonly TextBox Result = new TextBox { Dock = DockStyle.Bottom, Height = 60, Multiline = true, ReadOnly = true };
        private readonly Button _previous = new Button { Text = "<", Dock = DockStyle.Left };
        private readonly Button _next = new Button { Text = Resources.Properties.Resources.NextStep, Dock = DockStyle.Right };

        /// <summary>
        /// The manual runtime serves both as the data source and as the config storage.
        /// </summary>
        public XExportToDatabaseWizard(IManualDataExporterRuntime runtime, ILogger logger)
            : this(runtime, runtime, ExporterType.DatabaseManual)
        {
        }

        protected XExportToDatabaseWizard(IDataExporterRuntime runtime, IUserConfigStorage storage, ExporterType type)
        {
            _runtime = runtime;
            _storage = storage;
            _type = type;
            Size = new System.Drawing.Size(800, 600);
            // Passing this as EnableControl lets the settings page switch the wizard's buttons
            // through EnablePreviousAndNext.
            DatabaseSettings = new XDatabaseSettings { Dock = DockStyle.Fill, EnableControl = this, ExporterType = type, Runtime = storage };
            _mappings.Columns.Add(sourceFieldString, Resources.Properties.Resources.SourceDataField);
            _mappings.Columns.Add(targetFieldString, targetFieldString);
            // Source names come from the schema and must match it exactly, so only targets can be
            // edited.
            _mappings.Columns[0].ReadOnly = true;
            // The Fill grid is added first, so it is docked last and takes the space left by the
            // Top table list and the Bottom result box.
            _mappingPage.Controls.Add(_mappings);
            _mappingPage.Controls.Add(_tables);
            _mappingPage.Controls.Add(Result);
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            buttons.Controls.Add(_previous);
            buttons.Controls.Add(_next);
            // The same docking order applies here: the Fill pages go in before the Bottom button
            // bar.
            Controls.Add(_mappingPage);
            Controls.Add(DatabaseSettings);
            Controls.Add(buttons);
            // "<" only returns to the settings page; the grid and table choice stay as they were.
            _previous.Click += (s, e) => ShowPage(false);
            _next.Click += Next_Click;
            // FillTargets needs DatabaseSettings.Exporter, which the first Next creates before the
            // list is filled.
            _tables.SelectedIndexChanged += (s, e) => FillTargets();
            // Loads the saved configurations, so the first page can offer an earlier connection.
            DatabaseSettings.LoadConfigList();
        }

        public void EnablePreviousAndNext(bool isEnable)
        {
            // Sets both buttons in one statement.
            this.TryInvoke(() => _previous.Enabled = _next.Enabled = isEnable);
        }

        protected string Target
        {
            // This is the combo box text, which is empty until a table is picked.
            get { return _tables.Text; }
        }

        private void ShowPage(bool mapping)
        {
            // Exactly one of the two pages is visible; Next_Click uses that visibility to tell
            // which step it is on.
            DatabaseSettings.Visible = !mapping;
            _mappingPage.Visible = mapping;
        }

        private void Next_Click(object sender, EventArgs e)
        {
            try
            {
                if (DatabaseSettings.Visible)
                {
                    // If no exporter can be created, the wizard stays on the settings page.
                    if (!DatabaseSettings.CreateExporter())
                    {
                        return;
                    }
                    // The database is switched before GetTables, so the list shows the tables of
                    // the selected database.
                    DatabaseSettings.Exporter.ChangeDatabase(DatabaseSettings.SelectedDatabase);
                    _tables.Items.Clear();
                    _tables.Items.AddRange(DatabaseSettings.Exporter.GetTables().ToArray());
                    // The grid is rebuilt on every first-page Next, so going back and forward does
                    // not duplicate the fields.
                    _mappings.Rows.Clear();
                    foreach (DataColumn column in _runtime.GetSchema())
                    {
                        _mappings.Rows.Add(column.ColumnName, "");
                    }
                    var saved = DatabaseSettings.SelectedSettings;
                    // Setting SelectedItem raises SelectedIndexChanged, so FillTargets first fills
                    // targets by matching names. The loop below then overwrites those with the
                    // saved mappings, and the saved choice wins.
                    if (saved != null && _tables.Items.Contains(saved.Target))
                    {
                        _tables.SelectedItem = saved.Target;
                        foreach (DataGridViewRow row in _mappings.Rows)
                        {
                            // Matches on the source field. The null-conditional handles saved
                            // settings that have no mapping list.
                            var mapping = saved.Mappings?.FirstOrDefault(m => m.SourceField == (string)row.Cells[0].Value);
                            if (mapping != null)
                            {
                                row.Cells[1].Value = mapping.TargetField;
                            }
                        }
                    }
                    ShowPage(true);
                    return;
                }
                // A row whose target is left empty is dropped. Of three fields with one blank
                // target, two mappings result.
                var mappings = _mappings.Rows.Cast<DataGridViewRow>().Where(r => !string.IsNullOrEmpty(r.Cells[1].Value as string))
                    .Select(r => new DataMapping { SourceField = (string)r.Cells[0].Value, TargetField = (string)r.Cells[1].Value }).ToList();
                // Needs both a table and at least one mapping; otherwise the wizard stays on the
                // mapping page.
                if (string.IsNullOrEmpty(Target) || mappings.Count == 0)
                {
                    OctopusMessageBox.Show(Resources.Properties.Resources.ConfigNotCompleted, Resources.Properties.Resources.PleaseSetConnInfoRemind);
                    return;
                }
                var settings = new ManualExportSettings { Target = Target, Mappings = mappings };
                // GetSetting adds the connection details by ref, including the DataBase and DBType
                // values used below and in the subclass.
                DatabaseSettings.GetSetting(ref settings);
                // Saved under "database.table", e.g. "shop.orders".
                _storage.SaveSettings(new ExportSettings
                {
                    Name = settings.DataBase + "." + Target,
                    ConfigType = _type,
                    Content = XmlHelper.XmlSerialize(settings, Encoding.UTF8)
                });
                // The buttons are turned off before Finish runs, so a second click cannot start
                // another export; nothing here turns them back on.
                _next.Enabled = _previous.Enabled = false;
                Finish(settings);
            }
            catch (Exception ex)
            {
                Result.Text = ex.Message;
                OctopusMessageBox.Show(Resources.Properties.Resources.Error, ex.Message, MessageType.Error);
            }
        }

        /// <summary>Fills each empty target with the table's column of the same name.</summary>
        private void FillTargets()
        {
            // The match is exact and case-sensitive, so a source "Title" does not fill a column
            // named "title".
            var columns = DatabaseSettings.Exporter.GetColumns(Target).Select(c => c.Name).ToList();
            foreach (DataGridViewRow row in _mappings.Rows)
            {
                var source = (string)row.Cells[0].Value;
                // Only empty targets are filled, so names the user typed are kept.
                if (string.IsNullOrEmpty(row.Cells[1].Value as string) && columns.Contains(source))
                {
                    row.Cells[1].Value = source;
                }
            }
        }

        /// <summary>Writes every page of the task's rows into the table.</summary>
        protected virtual void Finish(ManualExportSettings settings)
        {
            int total = 0;
            int exported = 0;
            // Page 1 always runs, because total is unknown until the first GetDataPaged sets it by
            // ref. With total 250 and pages of 100, exported goes 100, 200, 250 and the loop
            // stops. An empty or null page also ends it.
            for (int page = 1; page == 1 || exported < total; page++)
            {
                DataTable rows = _runtime.GetDataPaged(page, ref total, false);
                if (rows == null || rows.Rows.Count == 0)
                {
                    break;
                }
                DatabaseSettings.Exporter.Append(rows, Target, settings.Mappings);
                exported += rows.Rows.Count;
                Result.Text = string.Format("{0}/{1}", exported, total);
                // Lets the form repaint the progress text between pages, since the export runs on
                // the UI thread.
                Application.DoEvents();
            }
            // Tells the runtime the export is done before the final text is shown.
            _runtime.Finished();
            Result.Text = string.Format("{0}/{1} {2}", exported, total, Resources.Properties.Resources.Finished);
        }
    }

    /// <summary>
    /// Saves an automatic export to a database table, which the scheduled exporter then runs.
    /// </summary>
    public class XAutoExportToDatabaseWizard : XExportToDatabaseWizard
    {
        /// <summary>
        /// Kept as the automatic runtime type so SaveConfig and FinishConfig can be reached.
        /// </summary>
        private readonly IAutoDataExporterRuntime _runtime;

        public XAutoExportToDatabaseWizard(IAutoDataExporterRuntime runtime)
            : base(runtime, runtime, ExporterType.DatabaseAuto)
        {
            _runtime = runtime;
        }

        protected override void Finish(ManualExportSettings settings)
        {
            // Enum.Parse throws when DBType names no DatabaseType member; the exception reaches
            // Next_Click's catch and is shown there.
            var config = new ExportDataBaseConfig
            {
                DbType = (DatabaseType)Enum.Parse(typeof(DatabaseType), settings.DBType),
                ConnectionString = DatabaseSettings.Exporter.ConnectionString,
                DataBase = settings.DataBase,
                TableOwner = DatabaseSettings.Exporter.TableOwner,
                Target = settings.Target,
                Mappings = settings.Mappings
            };
            // Each save gets a new Guid, so saving the same table twice stores two separate
            // configurations. Each runs on an hourly schedule with ScheduleTime "1".
            _runtime.SaveConfig(new ExportConfig
            {
                Name = settings.DataBase + "." + settings.Target,
                ConfigId = Guid.NewGuid().ToString(),
                PluginType = typeof(ExportToDatabaseAutoPlugin).FullName,
                ExecuteConfig = XmlHelper.XmlSerialize(config, Encoding.UTF8),
                ExecutingSchedule = new Schedule { Type = ScheduleType.Hours, ScheduleTime = "1" }
            });
            _runtime.FinishConfig();
            Result.Text = Resources.Properties.Resources.Finished;
        }
    }
}
