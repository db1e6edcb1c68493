/*
 * Shows each saved export config as a row of name and running state, with one button per action on
 * the selected row. Setup waits for OnLoad: outside the designer it sets up PluginSystem with the
 * remote config store, loads the plug-ins and starts the monitor, and only then fills the list.
 * Each button click passes the selected config's id to a PluginSystem call and then rebuilds the
 * list, so the status column shows the change.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Octopus.Plugin.Contract;
using Octopus.Plugin.Management;
using Octopus.Resources.Properties;

namespace Octopus.ScheduledDataExporter
{
    /// <summary>
    /// Lists the saved automatic export configs and starts, stops or removes the selected one.
    /// </summary>
    public class XAutoExportConfigManagement : UserControl
    {
        /// <summary>
        /// MultiSelect is off, so at most one row can be selected, and that row is the one the
        /// buttons act on.
        /// </summary>
        private readonly ListView _configs = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = false };
        private readonly FlowLayoutPanel _buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };

        public XAutoExportConfigManagement()
        {
            _configs.Columns.Add(Resources.Task, 200);
            _configs.Columns.Add(Resources.Status, 100);
            AddButton(Resources.StartExportSchedule, PluginSystem.StartAutoExport);
            AddButton(Resources.StopExportSchedule, PluginSystem.StopAutoExport);
            AddButton(Resources.Delete, PluginSystem.RemoveExportConfig);
            Controls.Add(_configs);
            Controls.Add(_buttons);
        }

        /// <summary>
        /// Loads the plug-ins and the configs saved for the user, once the control is shown in the
        /// program rather than in the designer.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Returning here keeps the form designer from running the plug-in and storage setup
            // below.
            if (DesignMode)
            {
                return;
            }
            PluginSystem.Initialize(ExportConfigRemoteStorage.Instance);
            PluginSystem.Load();
            AutoExportMoniter.Instance.Initialize();
            RefreshConfigs();
        }

        private void AddButton(string text, Action<string> action)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += (s, e) =>
            {
                // With no row selected the click does nothing; the row's Tag holds the
                // ExportConfig that RefreshConfigs stored there.
                if (_configs.SelectedItems.Count == 1)
                {
                    action(((ExportConfig)_configs.SelectedItems[0].Tag).ConfigId);
                    RefreshConfigs();
                }
            };
            _buttons.Controls.Add(button);
        }

        private void RefreshConfigs()
        {
            _configs.Items.Clear();
            // The list is cleared and rebuilt in name order after every action, so the selection
            // is lost each time.
            foreach (var config in PluginSystem.GetAllExportConfig().OrderBy(c => c.Name))
            {
                _configs.Items.Add(new ListViewItem(new[] { config.Name, PluginSystem.CheckAutoExportStarted(config.ConfigId) ? Resources.Starting : Resources.Stopped }) { Tag = config });
            }
        }
    }
}
