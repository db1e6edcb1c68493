/*
 * Defines the contracts between an export host and its add-ins, with a logging base class and
 * three exception types. Manual export plugins return a wizard control. Automatic export plugins
 * also return a config wizard, are cloneable, and receive an ExportConfig through Intialize before
 * Export is called. Each plugin returns a runtime from GetPluginRuntime that serves a schema and
 * pages of data and is told when the export is Finished. BaseLogger forwards every log call to an
 * optional inner ILogger.
 */
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System;

#region Exporter

namespace Octopus.Plugin.Contract
{
    /// <summary>
    /// Values start at 1, so default(ExporterType), which is 0, matches no named member.
    /// </summary>
    public enum ExporterType
    {
        None = 0,
        DatabaseManual = 1,
        DatabaseAuto = 2,
        WebSiteManual = 3,
        WebSiteAuto = 4,
        AutoExport = 5,
    }

    [Serializable]
    public class ExportSettings
    {
        /// <summary>
        /// ConfigType pairs with the ExporterType argument that GetSettingsList and RemoveSettings
        /// take.
        /// </summary>
        public int Id { get; set; }

        public ExporterType ConfigType { get; set; }

        public string Name { get; set; }

        public string Content { get; set; }
    }

    [Serializable]
    public class ExportConfig
    {
        public string Name { get; set; }

        public string PluginType { get; set; }

        public string Source { get; set; } 

        public string ConfigId { get; set; }

        public string ExecuteConfig { get; set; }

        public Schedule ExecutingSchedule { get; set; }

    }

    /// <summary>
    /// Daily has no explicit value, so it is 0 and is the Type of a newly created Schedule.
    /// </summary>
    public enum ScheduleType{
        Daily,
        Realtime,
        Hours
    }

    [Serializable]
    public class Schedule
    {
        public ScheduleType Type { get; set; }
        public string ScheduleTime { get; set; }
    }

    //stroage user defined configurations for all exporters.
    public interface IUserConfigStorage
    {
        int SaveSettings(ExportSettings settings);

        List<ExportSettings> GetSettingsList(ExporterType type);

        void RemoveSettings(string configName, ExporterType type);
    }

    public interface IPlugin
    {
        void SetPluginContainer(IPluginRuntime container);

        ILogger Logger { get; set; }
    }

    //represent all data exporter.
    public interface IDataExportPlugin : IPlugin
    {
        IDataExporterRuntime GetPluginRuntime();
    }

    //represent a manual data export.
    public interface IManualExportPlugin : IDataExportPlugin
    {
        UserControl GetExportWizard();
    }

    //represent a data exporter which is configurable.
    public interface IAutoExportPlugin : IDataExportPlugin, ICloneable
    {
        UserControl GetConfigWizard();

        void Intialize(ExportConfig config);

        void Export();
    }

    //responsibity for logging.
    public interface ILogger
    {
        void LogInfo(string info);
        void LogError(string error);
        void LogError(Exception ex);
    }

    public interface IPluginRuntime
    {
    }

    public interface IDataExporterRuntime : IPluginRuntime
    {
        /// <summary>
        /// total is passed by ref so the callee can report a count back along with the returned
        /// page.
        /// </summary>
        DataTable GetDataPaged(int pageNumber,ref int total, bool markAsExported);

        List<DataColumn> GetSchema();

        void Finished();
    }

    /// <summary>
    /// The automatic export runtime combines paged data access with user settings storage and adds
    /// config saving.
    /// </summary>
    /// <summary>
    /// The manual export runtime: paged data access and the user's settings.
    /// </summary>
    public interface IManualDataExporterRuntime : IDataExporterRuntime, IUserConfigStorage
    {
    }

    public interface IAutoDataExporterRuntime : IDataExporterRuntime, IPluginRuntime, IUserConfigStorage
    {
        void SaveConfig(ExportConfig config);

        void FinishConfig();
    }
}
#endregion

#region BaseLogger

namespace Octopus.Plugin.Contract
{
    /// <summary>
    /// The class is abstract but declares no abstract members, so subclasses inherit working log
    /// methods that delegate to Logger.
    /// </summary>
    public abstract class BaseLogger : ILogger
    {
        public BaseLogger()
        {
        }

        /// <summary>
        /// While this is null, every LogInfo and LogError call returns without doing anything, and
        /// the message is dropped.
        /// </summary>
        public ILogger Logger { get; set; }

        public void LogInfo(string info) {
            if (Logger != null)
            {
                Logger.LogInfo(info);
            }
        }
       
        public void LogError(string error) {
            if (Logger != null)
            {
                Logger.LogError(error);
            }
        }

        public void LogError(Exception ex) {
            if (Logger != null)
            {
                Logger.LogError(ex);
            }
        }
    }
}

#endregion

#region Exceptions

namespace Octopus.Plugin.Contract
{
    /// <summary>
    /// Each of the three exception types takes only a message string.
    /// </summary>
    public class ServerException : Exception
    {
        public ServerException(string message) : base(message) { }
    }

    public class BrokenSequenceException : Exception
    {
        public BrokenSequenceException(string message) : base(message) { }
    }

    public class NetworkException : Exception
    {
        public NetworkException(string message) : base(message) { }
    }
}

#endregion
