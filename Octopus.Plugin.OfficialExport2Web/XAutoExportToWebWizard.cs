/*
 * A single-page WinForms form that sets up a scheduled web publication. Its grid lists every
 * schema field with a target parameter prefilled to the same name. Save turns the address,
 * password and non-empty targets into ManualExportSettings, serialises them as UTF-8 XML into an
 * ExportConfig and hands that to the runtime. Save refuses an empty address or a mapping list with
 * no entries; otherwise it finishes the configuration and closes the hosting form.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Octopus.Plugin.Contract;
using Octopus.UIFramework.Forms;

namespace Octopus.Plugin.OfficialExport2Web
{
    /// <summary>
    /// Saves an automatic publication to a web address: the address, password and which field
    /// goes under which parameter; the scheduled exporter then runs it.
    /// </summary>
    public class XAutoExportToWebWizard : UserControl
    {
        private readonly IAutoDataExporterRuntime _runtime;
        private readonly TextBox _address = new TextBox { Dock = DockStyle.Fill };
        private readonly TextBox _password = new TextBox { Dock = DockStyle.Fill };
        private readonly DataGridView _mappings = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };

        public XAutoExportToWebWizard(IAutoDataExporterRuntime runtime)
        {
            _runtime = runtime;
            Size = new System.Drawing.Size(800, 600);
            // Two columns: labels sit in a fixed 120-pixel column and the text boxes take the rest
            // of the width.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 120));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            layout.Controls.Add(new Label { Text = "发布接口地址", AutoSize = true });
            layout.Controls.Add(_address);
            layout.Controls.Add(new Label { Text = "发布密码", AutoSize = true });
            layout.Controls.Add(_password);
            // The grid falls into the third row and spans both columns.
            layout.Controls.Add(_mappings);
            layout.SetColumnSpan(_mappings, 2);
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            layout.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // Only the third row takes a percentage, so the grid gets all the height the two
            // auto-sized text rows leave.
            layout.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            var save = new Button { Text = Resources.Properties.Resources.Finish, Dock = DockStyle.Bottom };
            save.Click += Save_Click;
            _mappings.Columns.Add("SourceField", "SourceField");
            _mappings.Columns.Add("TargetField", "TargetField");
            _mappings.Columns[0].ReadOnly = true;
            foreach (DataColumn column in _runtime.GetSchema())
            {
                // Each target starts as the field's own name; clearing a target cell leaves that
                // field out of the publication.
                _mappings.Rows.Add(column.ColumnName, column.ColumnName);
            }
            Controls.Add(layout);
            Controls.Add(save);
        }

        private void Save_Click(object sender, EventArgs e)
        {
            var settings = new ManualExportSettings
            {
                ApiAddress = _address.Text.Trim(),
                Password = _password.Text,
                Mappings = _mappings.Rows.Cast<DataGridViewRow>().Where(r => !string.IsNullOrEmpty(r.Cells[1].Value as string))
                    .Select(r => new DataMapping { SourceField = (string)r.Cells[0].Value, TargetField = (string)r.Cells[1].Value }).ToList()
            };
            // A blank address, or every target cleared, shows ConfigNotCompleted and saves
            // nothing.
            if (string.IsNullOrEmpty(settings.ApiAddress) || settings.Mappings.Count == 0)
            {
                OctopusMessageBox.Show(Resources.Properties.Resources.ConfigNotCompleted);
                return;
            }
            _runtime.SaveConfig(new ExportConfig
            {
                Name = settings.ApiAddress,
                PluginType = typeof(ExportToWebAutoPlugin).FullName,
                ExecuteConfig = XmlHelper.XmlSerialize(settings, Encoding.UTF8),
                ExecutingSchedule = new Schedule { Type = ScheduleType.Hours, ScheduleTime = "1" }
            });
            _runtime.FinishConfig();
            // FindForm is null when the control is not on a form; the null-conditional then skips
            // closing.
            FindForm()?.Close();
        }
    }
}
