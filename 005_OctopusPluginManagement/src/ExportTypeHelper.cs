/*
 * Maps exporter types to the user-configuration types under which their settings are stored, and
 * back again. Both directions cover the same five pairs, so these round-trip, and any value
 * outside them falls back to SD or SDDataExport.
 */
using Octopus.API.SDK;
using Octopus.Plugin.Contract;


namespace Octopus.Plugin.Management
{
   public class ExportTypeHelper
    {
        /// <summary>
        /// Example: ExporterType.Excel gives ExcelDataExport, which ConvertToExporterType turns
        /// back into Excel.
        /// </summary>
        public static UserConfigurationType ConvertToUserConfigType(ExporterType exproterType)
        {
            // Default for exporter types not listed below.
            UserConfigurationType returnValue = UserConfigurationType.SDDataExport;
            switch (exproterType)
            { 
                case ExporterType.CSV:
                    returnValue = UserConfigurationType.CSVDataExport;
                    break;
                case ExporterType.Excel:
                    returnValue = UserConfigurationType.ExcelDataExport;
                    break;
                case ExporterType.HTML:
                    returnValue = UserConfigurationType.HTMLDataExport;
                    break;
                case ExporterType.Html5:
                    returnValue = UserConfigurationType.Html5DataExport;
                    break;
                case ExporterType.SD:
                    returnValue = UserConfigurationType.SDDataExport;
                    break;
            }
            return returnValue;
        }

        public static ExporterType ConvertToExporterType(UserConfigurationType userConfigType)
        {
            // Default for configuration types not listed, LocalIterationAutomatic among them.
            ExporterType type = ExporterType.SD;
            switch (userConfigType)
            { 
                case UserConfigurationType.CSVDataExport:
                    type = ExporterType.CSV;
                    break;
                case UserConfigurationType.ExcelDataExport:
                    type = ExporterType.Excel;
                    break;
                case UserConfigurationType.HTMLDataExport:
                    type = ExporterType.HTML;
                    break;
                case UserConfigurationType.Html5DataExport:
                    type = ExporterType.Html5;
                    break;
                case UserConfigurationType.SDDataExport:
                    type = ExporterType.SD;
                    break;
            }
            return type;
        }
    }
}
