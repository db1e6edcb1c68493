/*
 * Keeps at most one running export driver per config id and drives them from PluginSystem events.
 * A start event builds a driver around a runtime for the config's source, starts its schedule and
 * records it. A stop or remove event stops the recorded driver's schedule and forgets it. The
 * single instance is created eagerly and subscribes in its private constructor, and Initialize can
 * be called again later without doubling the handlers.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using Octopus.Plugin.Contract;
using Octopus.Plugin.Management;

namespace Octopus.ScheduledDataExporter
{
    public class AutoExportMoniter
    {
        /// <summary>
        /// Keyed by ConfigId. Its initializer comes before that of instance, so the dictionary
        /// already exists when the singleton's constructor runs.
        /// </summary>
        static Dictionary<string, AutoExportDriver> _allExporters = new Dictionary<string, AutoExportDriver>();


        public void Initialize()
        {
            // Removing first makes repeated calls idempotent, so each handler stays attached
            // exactly once.
            PluginSystem.OnExportConfigRemoved -= PluginSystem_OnExportConfigRemoved;
            PluginSystem.OnStartExportTask -= PluginSystem_OnStartExportTask;
            PluginSystem.OnStopExportTask -= PluginSystem_OnStopExportTask;

            PluginSystem.OnExportConfigRemoved += PluginSystem_OnExportConfigRemoved;
            PluginSystem.OnStartExportTask += PluginSystem_OnStartExportTask;
            PluginSystem.OnStopExportTask += PluginSystem_OnStopExportTask;
        }

        void PluginSystem_OnExportConfigRemoved(string configId)
        {
            if (_allExporters.ContainsKey(configId))
            {
                _allExporters[configId].StopSchedule();
                _allExporters.Remove(configId);
            }
        }

        void PluginSystem_OnStopExportTask(string configId)
        {
            if (_allExporters.ContainsKey(configId))
            {
                _allExporters[configId].StopSchedule();
                _allExporters.Remove(configId);
            }
        }

        void PluginSystem_OnStartExportTask(ExportConfig config)
        {
            // A null config, or an id that already has a driver, is ignored, so a repeated start
            // never replaces or doubles a schedule.
            if (config != null && !_allExporters.ContainsKey(config.ConfigId))
            {
                StartDriver(config);
            }
        }

        bool CheckAutoExportTaskRunning(string configId)
        {
            return _allExporters.ContainsKey(configId);
        }

        private void StartDriver(ExportConfig config)
        {
            AutoExportDriver driver = new AutoExportDriver(new AutoExportRuntime(config.Source));
            driver.StartSchedule(config);
            // The driver is recorded only after StartSchedule returns. If that throws, the id
            // stays free for a later start.
            _allExporters[config.ConfigId] = driver;
        }

        private static AutoExportMoniter instance = new AutoExportMoniter();

        public static AutoExportMoniter Instance
        {
            get { return AutoExportMoniter.instance; }
        }

        private AutoExportMoniter()
        {
            this.Initialize();
        }
    }
}
