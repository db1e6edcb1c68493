/*
 * Gives typed access to the strings embedded as "Octopus.Resources.Properties.Resources" in this
 * assembly. Each static property looks up the entry whose key equals its name through one shared
 * ResourceManager, using the Culture override when it is set. The manager is created on first use.
 * ResourceManager.GetString handles culture fallback and returns null for a key found in no
 * culture. The export wizards read these properties for button captions and message box texts.
 */
namespace Octopus.Resources.Properties {
    
    public partial class Resources {
        
        /// <summary>
        /// Stays null until ResourceManager is first read, then is reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null means GetString uses the thread's CurrentUICulture. With a culture such as zh-CN,
        /// lookup tries zh-CN, then zh, then the neutral resources.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource name; if no resources are
                    // found under it, GetString throws MissingManifestResourceException.
                    resourceMan = new global::System.Resources.ResourceManager("Octopus.Resources.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        /// Static, so setting it changes the language of every later read across the whole
        /// application.
        /// </summary>
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each property reads the string anew on every access rather than caching it, so a Culture
        /// change shows on the very next read.
        /// </summary>
        public static string Authentication {
            get {
                return ResourceManager.GetString("Authentication", resourceCulture);
            }
        }
        
        public static string Automatic {
            get {
                return ResourceManager.GetString("Automatic", resourceCulture);
            }
        }
        
        /// <summary>
        /// Lookup uses the key spelled exactly as the property name and, by default,
        /// case-sensitively, so Boardcast finds only an entry named Boardcast.
        /// </summary>
        public static string Boardcast {
            get {
                return ResourceManager.GetString("Boardcast", resourceCulture);
            }
        }
        
        public static string CancelTxt {
            get {
                return ResourceManager.GetString("CancelTxt", resourceCulture);
            }
        }
        
        public static string DataTotalCount {
            get {
                return ResourceManager.GetString("DataTotalCount", resourceCulture);
            }
        }
        
        public static string OperationCanceled {
            get {
                return ResourceManager.GetString("OperationCanceled", resourceCulture);
            }
        }
        
        public static string CSVFile {
            get {
                return ResourceManager.GetString("CSVFile", resourceCulture);
            }
        }
        
        public static string CancelExporting {
            get {
                return ResourceManager.GetString("CancelExporting", resourceCulture);
            }
        }
        
        public static string ChooseExportType {
            get {
                return ResourceManager.GetString("ChooseExportType", resourceCulture);
            }
        }
        
        public static string ConfigNameCannotEmptyRemind {
            get {
                return ResourceManager.GetString("ConfigNameCannotEmptyRemind", resourceCulture);
            }
        }
        
        /// <summary>
        /// The database wizard shows this when no table or mapping is set, paired with
        /// PleaseSetConnInfoRemind. The web wizard shows it alone when the address or mappings are
        /// missing.
        /// </summary>
        public static string ConfigNotCompleted {
            get {
                return ResourceManager.GetString("ConfigNotCompleted", resourceCulture);
            }
        }
        
        public static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }
        
        public static string ConfirmClose {
            get {
                return ResourceManager.GetString("ConfirmClose", resourceCulture);
            }
        }
        
        public static string Connecting {
            get {
                return ResourceManager.GetString("Connecting", resourceCulture);
            }
        }
        
        public static string ContactCustomerServiceOnErrorRemind {
            get {
                return ResourceManager.GetString("ContactCustomerServiceOnErrorRemind", resourceCulture);
            }
        }
        
        public static string Copy {
            get {
                return ResourceManager.GetString("Copy", resourceCulture);
            }
        }
        
        /// <summary>
        /// This static text is separate from the exporter's DatabaseName property, which
        /// MySqlExporter.GetConnection switches to.
        /// </summary>
        public static string DatabaseName {
            get {
                return ResourceManager.GetString("DatabaseName", resourceCulture);
            }
        }
        
        public static string DbEncoding {
            get {
                return ResourceManager.GetString("DbEncoding", resourceCulture);
            }
        }
        
        public static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        public static string DetailedInstructions {
            get {
                return ResourceManager.GetString("DetailedInstructions", resourceCulture);
            }
        }
        
        /// <summary>
        /// Passed with the exception message to the message box when a database wizard step fails.
        /// </summary>
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string Excel {
            get {
                return ResourceManager.GetString("Excel", resourceCulture);
            }
        }
        
        public static string Excel2003File {
            get {
                return ResourceManager.GetString("Excel2003File", resourceCulture);
            }
        }
        
        public static string Excel2007File {
            get {
                return ResourceManager.GetString("Excel2007File", resourceCulture);
            }
        }
        
        public static string Exit {
            get {
                return ResourceManager.GetString("Exit", resourceCulture);
            }
        }
        
        public static string ExportAllData {
            get {
                return ResourceManager.GetString("ExportAllData", resourceCulture);
            }
        }
        
        public static string ExportData {
            get {
                return ResourceManager.GetString("ExportData", resourceCulture);
            }
        }
        
        public static string ExportLocalData {
            get {
                return ResourceManager.GetString("ExportLocalData", resourceCulture);
            }
        }
        
        public static string ExportTerminated {
            get {
                return ResourceManager.GetString("ExportTerminated", resourceCulture);
            }
        }
        
        public static string ExportUnexportedData {
            get {
                return ResourceManager.GetString("ExportUnexportedData", resourceCulture);
            }
        }
        
        public static string FetchDataFailedExportStopedRemind {
            get {
                return ResourceManager.GetString("FetchDataFailedExportStopedRemind", resourceCulture);
            }
        }
        
        public static string FileBeingInUseOK2Continue {
            get {
                return ResourceManager.GetString("FileBeingInUseOK2Continue", resourceCulture);
            }
        }
        
        /// <summary>
        /// Caption of the web wizard's save button. It differs from Finished, the text shown once
        /// an export has ended.
        /// </summary>
        public static string Finish {
            get {
                return ResourceManager.GetString("Finish", resourceCulture);
            }
        }
        
        /// <summary>
        /// Appended after the final count, e.g. "250/250" plus this text; the automatic wizard
        /// shows it on its own.
        /// </summary>
        public static string Finished {
            get {
                return ResourceManager.GetString("Finished", resourceCulture);
            }
        }
        
        public static string HTMLFile {
            get {
                return ResourceManager.GetString("HTMLFile", resourceCulture);
            }
        }
        
        public static string IKnown {
            get {
                return ResourceManager.GetString("IKnown", resourceCulture);
            }
        }
        
        public static string InternetDisconnectedAndCheck {
            get {
                return ResourceManager.GetString("InternetDisconnectedAndCheck", resourceCulture);
            }
        }
        
        public static string Load {
            get {
                return ResourceManager.GetString("Load", resourceCulture);
            }
        }
        
        public static string Loading {
            get {
                return ResourceManager.GetString("Loading", resourceCulture);
            }
        }
        
        public static string NewConfig {
            get {
                return ResourceManager.GetString("NewConfig", resourceCulture);
            }
        }
        
        /// <summary>
        /// Read once, when the wizard's field initialiser creates the Next button, so a later
        /// Culture change does not relabel existing buttons.
        /// </summary>
        public static string NextStep {
            get {
                return ResourceManager.GetString("NextStep", resourceCulture);
            }
        }
        
        public static string NoDataFound {
            get {
                return ResourceManager.GetString("NoDataFound", resourceCulture);
            }
        }
        
        public static string OctopusScheduledExporter {
            get {
                return ResourceManager.GetString("OctopusScheduledExporter", resourceCulture);
            }
        }
        
        public static string OkTxt {
            get {
                return ResourceManager.GetString("OkTxt", resourceCulture);
            }
        }
        
        public static string OracleClientTip {
            get {
                return ResourceManager.GetString("OracleClientTip", resourceCulture);
            }
        }
        
        public static string OracleTip {
            get {
                return ResourceManager.GetString("OracleTip", resourceCulture);
            }
        }
        
        /// <summary>
        /// Static label text, separate from the Password value the web wizard stores in
        /// ManualExportSettings.
        /// </summary>
        public static string Password {
            get {
                return ResourceManager.GetString("Password", resourceCulture);
            }
        }
        
        public static string Paste {
            get {
                return ResourceManager.GetString("Paste", resourceCulture);
            }
        }
        
        public static string PleaseChooseExportType {
            get {
                return ResourceManager.GetString("PleaseChooseExportType", resourceCulture);
            }
        }
        
        public static string PleaseSelectConfig {
            get {
                return ResourceManager.GetString("PleaseSelectConfig", resourceCulture);
            }
        }
        
        /// <summary>
        /// Given to the message box together with ConfigNotCompleted when the mapping page is
        /// incomplete.
        /// </summary>
        public static string PleaseSetConnInfoRemind {
            get {
                return ResourceManager.GetString("PleaseSetConnInfoRemind", resourceCulture);
            }
        }
        
        public static string Port {
            get {
                return ResourceManager.GetString("Port", resourceCulture);
            }
        }
        
        public static string SelectAll1 {
            get {
                return ResourceManager.GetString("SelectAll1", resourceCulture);
            }
        }
        
        public static string SelectDatabase {
            get {
                return ResourceManager.GetString("SelectDatabase", resourceCulture);
            }
        }
        
        public static string SelectDatabaseType {
            get {
                return ResourceManager.GetString("SelectDatabaseType", resourceCulture);
            }
        }
        
        public static string Server {
            get {
                return ResourceManager.GetString("Server", resourceCulture);
            }
        }
        
        public static string ServerName {
            get {
                return ResourceManager.GetString("ServerName", resourceCulture);
            }
        }
        
        public static string TestConnection {
            get {
                return ResourceManager.GetString("TestConnection", resourceCulture);
            }
        }
        
        public static string TimeOutAndTryAgain {
            get {
                return ResourceManager.GetString("TimeOutAndTryAgain", resourceCulture);
            }
        }
        
        public static string Undo {
            get {
                return ResourceManager.GetString("Undo", resourceCulture);
            }
        }
        
        public static string VersionTitle {
            get {
                return ResourceManager.GetString("VersionTitle", resourceCulture);
            }
        }
        
        public static string WarningMessage {
            get {
                return ResourceManager.GetString("WarningMessage", resourceCulture);
            }
        }
        
        /// <summary>
        /// Like the other accessors, returns whatever the current culture chain holds for this key,
        /// and null if the key is absent from all of it.
        /// </summary>
        public static string WindowsAuthentication {
            get {
                return ResourceManager.GetString("WindowsAuthentication", resourceCulture);
            }
        }
    }
}
