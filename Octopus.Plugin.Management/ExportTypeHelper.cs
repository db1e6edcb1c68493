/*
 * Maps exporter types to the user-configuration types under which their settings are stored, and
 * back again. Both directions cover the same five pairs, so these round-trip, and any value
 * outside them falls back to AutoExport.
 */
using Octopus.API.SDK;
using Octopus.Plugin.Contract;


namespace Octopus.Plugin.Management
{
   public class ExportTypeHelper
    {
        /// <summary>
        /// Example: ExporterType.DatabaseManual gives DatabaseManual, which ConvertToExporterType
        /// turns back into DatabaseManual.
        /// </summary>
        public static UserConfigurationType ConvertToUserConfigType(ExporterType exporterType)
        {
            // Default for exporter types not listed below.
            UserConfigurationType returnValue = UserConfigurationType.AutoExport;
            switch (exporterType)
            { 
                case ExporterType.DatabaseManual:
                    returnValue = UserConfigurationType.DatabaseManual;
                    break;
                case ExporterType.DatabaseAuto:
                    returnValue = UserConfigurationType.DatabaseAuto;
                    break;
                case ExporterType.WebSiteManual:
                    returnValue = UserConfigurationType.WebSiteManual;
                    break;
                case ExporterType.WebSiteAuto:
                    returnValue = UserConfigurationType.WebSiteAuto;
                    break;
                case ExporterType.AutoExport:
                    returnValue = UserConfigurationType.AutoExport;
                    break;
            }
            return returnValue;
        }

        public static ExporterType ConvertToExporterType(UserConfigurationType userConfigType)
        {
            // Default for configuration types not listed, ScheduledExportingConfig among them.
            ExporterType type = ExporterType.AutoExport;
            switch (userConfigType)
            { 
                case UserConfigurationType.DatabaseManual:
                    type = ExporterType.DatabaseManual;
                    break;
                case UserConfigurationType.DatabaseAuto:
                    type = ExporterType.DatabaseAuto;
                    break;
                case UserConfigurationType.WebSiteManual:
                    type = ExporterType.WebSiteManual;
                    break;
                case UserConfigurationType.WebSiteAuto:
                    type = ExporterType.WebSiteAuto;
                    break;
                case UserConfigurationType.AutoExport:
                    type = ExporterType.AutoExport;
                    break;
            }
            return type;
        }
    }
}
