/*
 * One stored user setting: user id, integer config type, name and config text; type codes run 1 to
 * 4 and 10 to 15.
 */
namespace Octopus.API.SDK
{
	public enum UserConfigurationType
	{
		ScheduledCloudExtractionConfig = 10,
		UserHasDeleteSampleTasks = 1,
		UserDefaultGroup = 2,
		ScheduledExportingConfig = 3,
		ExportingDatabaseConfig = 4,
		DatabaseManual = 11,
		DatabaseAuto = 12,
		WebSiteManual = 13,
		WebSiteAuto = 14,
		AutoExport = 15
	}

    public class UserConfigInfo
    {
        public string UserId { get; set; }
        /// <summary>
        /// Held as an int, so codes outside UserConfigurationType also fit.
        /// </summary>
        public int ConfigType { get; set; }
        public string ConfigName { get; set; }
        public string Config { get; set; }
    }
}
