/*
 * Runs one automatic exporter on an hourly schedule. StartSchedule looks up the registered
 * exporter by the config's plugin type and builds a one-shot timer with the scheduled interval. It
 * then runs the first export at once. Each run restarts the timer when it ends, so the next run
 * begins a full interval after the previous one finishes, and runs do not overlap. Every run
 * exports with a fresh clone of the registered exporter.
 */
using System;
using Octopus.Plugin.Contract;
using System.Threading;
using System.Timers;
using Octopus.Plugin.Management.Utils;
using Octopus.Models;

namespace Octopus.Plugin.Management
{
    public class AutoExportDriver
    {
        IAutoDataExporterRuntime _runtime;
        ExportConfig _config;

        System.Timers.Timer _timer;
        IAutoExportPlugin _exporter;

        public AutoExportDriver(IAutoDataExporterRuntime runtime)
        {
            _runtime = runtime;
        }
        
        public void StartSchedule(ExportConfig config)
        {
            // If no exporter of this type is registered, or it is not an IAutoExportPlugin,
            // nothing is scheduled and StopSchedule later finds no timer.
            _exporter = PluginSystem.GetExporterByType(config.PluginType) as IAutoExportPlugin;
            if (_exporter != null)
            {
                _config = config;
                _timer = new System.Timers.Timer();
                _timer.AutoReset = false;
                _timer.Elapsed += new ElapsedEventHandler(taskTimer_Elapsed);
                switch (_config.ExecutingSchedule.Type)
                {
                    case ScheduleType.Hours:
                        int hours = int.Parse(_config.ExecutingSchedule.ScheduleTime);
                        // ScheduleTime holds a whole number of hours; for "4" the interval is 1000
                        // * 3600 * 4 = 14,400,000 ms, and int.Parse throws on non-numeric text.
                        _timer.Interval = 1000 * 3600 * hours;
                        break;
                    default:
                        throw new NotSupportedException();
                }
                
                // The first export runs on its own thread, so StartSchedule returns without
                // waiting, and the timer is first started only when that run ends.
                new Thread(() => taskTimer_Elapsed(_timer, null)).Start();
                LogHelper.LogInfo(string.Format("Auto Exporter {0} Started", _config.Name));
            }
        }

        void taskTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            LogHelper.LogInfo(String.Format("Exporter({0}) start export to database", _config.Name));
            try
            {
                Export(_config);
                LogHelper.LogInfo(String.Format("Exporter({0}) export to database finished", _config.Name));
            }
            catch (Exception ex)
            {
                // A failed run is logged, and the schedule goes on.
                LogHelper.LogError(ex);
            }
            switch (_config.ExecutingSchedule.Type)
            {
                case ScheduleType.Hours:
                    break;
                default:
                    throw new NotSupportedException();
            }
            lock (this)
            {
                // A stopped schedule's timer is closed and not started again.
                if (sender == _timer)
                {
                    _timer.Start();
                }
            }
        }

        private void Export(ExportConfig config)
        {
            // Cloning gives each run its own instance to initialize, leaving the shared registered
            // exporter untouched.
            IAutoExportPlugin exporter = (_exporter as ICloneable).Clone() as IAutoExportPlugin;
            exporter.Intialize(config);
            exporter.SetPluginContainer(_runtime);
            exporter.Export();
        }

        public void StopSchedule()
        {
            lock (this)
            {
                if(_timer!=null)
                {
                    _timer.Stop();
                    _timer.Elapsed -= taskTimer_Elapsed;
                    _timer.Close();
                    _timer = null;
                }
            }
        }
    }
}
