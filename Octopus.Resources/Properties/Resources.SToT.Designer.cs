namespace Octopus.Resources.Properties {
    public partial class Resources {
        
        public static string SetAsBackupPositionDesc {
            get {
                return ResourceManager.GetString("SetAsBackupPositionDesc", resourceCulture);
            }
        }
        
        public static string SetAsBranchCondition {
            get {
                return ResourceManager.GetString("SetAsBranchCondition", resourceCulture);
            }
        }
        
        public static string SetAsBranchConditionDesc {
            get {
                return ResourceManager.GetString("SetAsBranchConditionDesc", resourceCulture);
            }
        }
        
        public static string SetAsId {
            get {
                return ResourceManager.GetString("SetAsId", resourceCulture);
            }
        }
        
        public static string SetAutoExportSchedule {
            get {
                return ResourceManager.GetString("SetAutoExportSchedule", resourceCulture);
            }
        }
        
        public static string SetBackupPosition {
            get {
                return ResourceManager.GetString("SetBackupPosition", resourceCulture);
            }
        }
        
        public static string SetBackupPositionDesc {
            get {
                return ResourceManager.GetString("SetBackupPositionDesc", resourceCulture);
            }
        }
        
        public static string SetBakupPositionDesc {
            get {
                return ResourceManager.GetString("SetBakupPositionDesc", resourceCulture);
            }
        }
        
        public static string SetCaptchaDayLimit {
            get {
                return ResourceManager.GetString("SetCaptchaDayLimit", resourceCulture);
            }
        }
        
        public static string SetCloudTimeDescription {
            get {
                return ResourceManager.GetString("SetCloudTimeDescription", resourceCulture);
            }
        }
        
        public static string SetContent {
            get {
                return ResourceManager.GetString("SetContent", resourceCulture);
            }
        }
        
        public static string SetDefaultValue {
            get {
                return ResourceManager.GetString("SetDefaultValue", resourceCulture);
            }
        }
        
        public static string SetDefaultValueDesc {
            get {
                return ResourceManager.GetString("SetDefaultValueDesc", resourceCulture);
            }
        }
        
        public static string SetExtractList {
            get {
                return ResourceManager.GetString("SetExtractList", resourceCulture);
            }
        }
        
        public static string SetExtractTemplate {
            get {
                return ResourceManager.GetString("SetExtractTemplate", resourceCulture);
            }
        }
        
        public static string SetFieldTip {
            get {
                return ResourceManager.GetString("SetFieldTip", resourceCulture);
            }
        }
        
        public static string SetIncremental {
            get {
                return ResourceManager.GetString("SetIncremental", resourceCulture);
            }
        }
        
        public static string SetLinkList {
            get {
                return ResourceManager.GetString("SetLinkList", resourceCulture);
            }
        }
        
        public static string SetList {
            get {
                return ResourceManager.GetString("SetList", resourceCulture);
            }
        }
        
        public static string SetLoopItem {
            get {
                return ResourceManager.GetString("SetLoopItem", resourceCulture);
            }
        }
        
        public static string SetPage {
            get {
                return ResourceManager.GetString("SetPage", resourceCulture);
            }
        }
        
        public static string SetParameterRemind {
            get {
                return ResourceManager.GetString("SetParameterRemind", resourceCulture);
            }
        }
        
        public static string SetProxyDesc {
            get {
                return ResourceManager.GetString("SetProxyDesc", resourceCulture);
            }
        }
        
        public static string SetProxyRemind {
            get {
                return ResourceManager.GetString("SetProxyRemind", resourceCulture);
            }
        }
        
        public static string SetSchedule {
            get {
                return ResourceManager.GetString("SetSchedule", resourceCulture);
            }
        }
        
        public static string SetScheduledForGroup {
            get {
                return ResourceManager.GetString("SetScheduledForGroup", resourceCulture);
            }
        }
        
        public static string SetScheduleType {
            get {
                return ResourceManager.GetString("SetScheduleType", resourceCulture);
            }
        }
        
        public static string SettedTiming {
            get {
                return ResourceManager.GetString("SettedTiming", resourceCulture);
            }
        }
        
        public static string SetTimedCloudExtract {
            get {
                return ResourceManager.GetString("SetTimedCloudExtract", resourceCulture);
            }
        }
        
        public static string SetTimer {
            get {
                return ResourceManager.GetString("SetTimer", resourceCulture);
            }
        }
        
        public static string SettingGuide {
            get {
                return ResourceManager.GetString("SettingGuide", resourceCulture);
            }
        }
        
        public static string SettingNotComplete {
            get {
                return ResourceManager.GetString("SettingNotComplete", resourceCulture);
            }
        }
        
        public static string Settings {
            get {
                return ResourceManager.GetString("Settings", resourceCulture);
            }
        }
        
        public static string SettingsChangedAndReboot {
            get {
                return ResourceManager.GetString("SettingsChangedAndReboot", resourceCulture);
            }
        }
        
        public static string SetTransparency {
            get {
                return ResourceManager.GetString("SetTransparency", resourceCulture);
            }
        }
        
        public static string SetURL {
            get {
                return ResourceManager.GetString("SetURL", resourceCulture);
            }
        }
        
        public static string SetURLList {
            get {
                return ResourceManager.GetString("SetURLList", resourceCulture);
            }
        }
        
        public static string ShareRuleFailedForUnComplete {
            get {
                return ResourceManager.GetString("ShareRuleFailedForUnComplete", resourceCulture);
            }
        }
        
        public static string ShareRulesTitle {
            get {
                return ResourceManager.GetString("ShareRulesTitle", resourceCulture);
            }
        }
        
        public static string ShareRulesToOwnCredits {
            get {
                return ResourceManager.GetString("ShareRulesToOwnCredits", resourceCulture);
            }
        }
        
        public static string ShareTask {
            get {
                return ResourceManager.GetString("ShareTask", resourceCulture);
            }
        }
        
        public static string ShareTaskDesc {
            get {
                return ResourceManager.GetString("ShareTaskDesc", resourceCulture);
            }
        }
        
        public static string ShareTaskRule {
            get {
                return ResourceManager.GetString("ShareTaskRule", resourceCulture);
            }
        }
        
        public static string ShareToRuleMarket {
            get {
                return ResourceManager.GetString("ShareToRuleMarket", resourceCulture);
            }
        }
        
        public static string SharingRule {
            get {
                return ResourceManager.GetString("SharingRule", resourceCulture);
            }
        }
        
        public static string ShowScheduledExporter {
            get {
                return ResourceManager.GetString("ShowScheduledExporter", resourceCulture);
            }
        }
        
        public static string SimpleDataExtracted {
            get {
                return ResourceManager.GetString("SimpleDataExtracted", resourceCulture);
            }
        }
        
        public static string SimpleValue {
            get {
                return ResourceManager.GetString("SimpleValue", resourceCulture);
            }
        }
        
        public static string SingleElement {
            get {
                return ResourceManager.GetString("SingleElement", resourceCulture);
            }
        }
        
        public static string SinglePage {
            get {
                return ResourceManager.GetString("SinglePage", resourceCulture);
            }
        }
        
        public static string SinglePageExtract {
            get {
                return ResourceManager.GetString("SinglePageExtract", resourceCulture);
            }
        }
        
        public static string SinglePageExtraction {
            get {
                return ResourceManager.GetString("SinglePageExtraction", resourceCulture);
            }
        }
        
        public static string Skip {
            get {
                return ResourceManager.GetString("Skip", resourceCulture);
            }
        }
        
        public static string SkipAllField {
            get {
                return ResourceManager.GetString("SkipAllField", resourceCulture);
            }
        }
        
        public static string SkipExtract {
            get {
                return ResourceManager.GetString("SkipExtract", resourceCulture);
            }
        }
        
        public static string SkipLastAndExtractNewData {
            get {
                return ResourceManager.GetString("SkipLastAndExtractNewData", resourceCulture);
            }
        }
        
        public static string SkipLearning {
            get {
                return ResourceManager.GetString("SkipLearning", resourceCulture);
            }
        }
        
        public static string SkipPage {
            get {
                return ResourceManager.GetString("SkipPage", resourceCulture);
            }
        }
        
        public static string SkipRowWithDiffCol {
            get {
                return ResourceManager.GetString("SkipRowWithDiffCol", resourceCulture);
            }
        }
        
        public static string SkipTheExtraction {
            get {
                return ResourceManager.GetString("SkipTheExtraction", resourceCulture);
            }
        }
        
        public static string SkipTheExtractionDesc {
            get {
                return ResourceManager.GetString("SkipTheExtractionDesc", resourceCulture);
            }
        }
        
        public static string SkipTheRecord {
            get {
                return ResourceManager.GetString("SkipTheRecord", resourceCulture);
            }
        }
        
        public static string SkipThisField {
            get {
                return ResourceManager.GetString("SkipThisField", resourceCulture);
            }
        }
        
        public static string SmallerNumberGreaterPriority {
            get {
                return ResourceManager.GetString("SmallerNumberGreaterPriority", resourceCulture);
            }
        }
        
        public static string Smart {
            get {
                return ResourceManager.GetString("Smart", resourceCulture);
            }
        }
        
        public static string SmartAnalyzingTip {
            get {
                return ResourceManager.GetString("SmartAnalyzingTip", resourceCulture);
            }
        }
        
        public static string SmartCloudAutoCreateTaskTip {
            get {
                return ResourceManager.GetString("SmartCloudAutoCreateTaskTip", resourceCulture);
            }
        }
        
        public static string SmartColumnNameUsedTip {
            get {
                return ResourceManager.GetString("SmartColumnNameUsedTip", resourceCulture);
            }
        }
        
        public static string SmartExtractingDataTip {
            get {
                return ResourceManager.GetString("SmartExtractingDataTip", resourceCulture);
            }
        }
        
        public static string SmartLocalAutoCreateTaskTip {
            get {
                return ResourceManager.GetString("SmartLocalAutoCreateTaskTip", resourceCulture);
            }
        }
        
        public static string SmartMultiResultTip {
            get {
                return ResourceManager.GetString("SmartMultiResultTip", resourceCulture);
            }
        }
        
        public static string SmartOpeningWebPageTip {
            get {
                return ResourceManager.GetString("SmartOpeningWebPageTip", resourceCulture);
            }
        }
        
        public static string SmartResultNotSupportTip {
            get {
                return ResourceManager.GetString("SmartResultNotSupportTip", resourceCulture);
            }
        }
        
        public static string SmartWaitingForAnalyzingTip {
            get {
                return ResourceManager.GetString("SmartWaitingForAnalyzingTip", resourceCulture);
            }
        }
        
        public static string SourceDataField {
            get {
                return ResourceManager.GetString("SourceDataField", resourceCulture);
            }
        }
        
        public static string SourceDataType {
            get {
                return ResourceManager.GetString("SourceDataType", resourceCulture);
            }
        }
        
        public static string SpecifyItemForBranch {
            get {
                return ResourceManager.GetString("SpecifyItemForBranch", resourceCulture);
            }
        }
        
        public static string SpecifyTextForBranch {
            get {
                return ResourceManager.GetString("SpecifyTextForBranch", resourceCulture);
            }
        }
        
        public static string SplitHeaderToMore {
            get {
                return ResourceManager.GetString("SplitHeaderToMore", resourceCulture);
            }
        }
        
        public static string SplitTask {
            get {
                return ResourceManager.GetString("SplitTask", resourceCulture);
            }
        }
        
        public static string SqlServerAuthentication {
            get {
                return ResourceManager.GetString("SqlServerAuthentication", resourceCulture);
            }
        }
        
        public static string StandardAccount {
            get {
                return ResourceManager.GetString("StandardAccount", resourceCulture);
            }
        }
        
        public static string StandardAccountExpiredTip1 {
            get {
                return ResourceManager.GetString("StandardAccountExpiredTip1", resourceCulture);
            }
        }
        
        public static string StandardAccountExpiredTip2 {
            get {
                return ResourceManager.GetString("StandardAccountExpiredTip2", resourceCulture);
            }
        }
        
        public static string StandardAccountExpiredTip3 {
            get {
                return ResourceManager.GetString("StandardAccountExpiredTip3", resourceCulture);
            }
        }
        
        public static string StandardAccountExpiredTip4 {
            get {
                return ResourceManager.GetString("StandardAccountExpiredTip4", resourceCulture);
            }
        }
        
        public static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        public static string StartAutoTip {
            get {
                return ResourceManager.GetString("StartAutoTip", resourceCulture);
            }
        }
        
        public static string StartCloud {
            get {
                return ResourceManager.GetString("StartCloud", resourceCulture);
            }
        }
        
        public static string StartCloudExtracting {
            get {
                return ResourceManager.GetString("StartCloudExtracting", resourceCulture);
            }
        }
        
        public static string StartCloudExtractingRemind {
            get {
                return ResourceManager.GetString("StartCloudExtractingRemind", resourceCulture);
            }
        }
        
        public static string StartCloudImediately {
            get {
                return ResourceManager.GetString("StartCloudImediately", resourceCulture);
            }
        }
        
        public static string StartCloudPlanError {
            get {
                return ResourceManager.GetString("StartCloudPlanError", resourceCulture);
            }
        }
        
        public static string StartCloudPlanErrorMsg1 {
            get {
                return ResourceManager.GetString("StartCloudPlanErrorMsg1", resourceCulture);
            }
        }
        
        public static string StartCloudPlanErrorMsg2 {
            get {
                return ResourceManager.GetString("StartCloudPlanErrorMsg2", resourceCulture);
            }
        }
        
        public static string StartCloundTask {
            get {
                return ResourceManager.GetString("StartCloundTask", resourceCulture);
            }
        }
        
        public static string StartExportSchedule {
            get {
                return ResourceManager.GetString("StartExportSchedule", resourceCulture);
            }
        }
        
        public static string StartExtract {
            get {
                return ResourceManager.GetString("StartExtract", resourceCulture);
            }
        }
        
        public static string StartExtractFromRowIndex {
            get {
                return ResourceManager.GetString("StartExtractFromRowIndex", resourceCulture);
            }
        }
        
        public static string StartExtraction {
            get {
                return ResourceManager.GetString("StartExtraction", resourceCulture);
            }
        }
        
        public static string StartFromRowIndex {
            get {
                return ResourceManager.GetString("StartFromRowIndex", resourceCulture);
            }
        }
        
        public static string StartImmediately {
            get {
                return ResourceManager.GetString("StartImmediately", resourceCulture);
            }
        }
        
        public static string Starting {
            get {
                return ResourceManager.GetString("Starting", resourceCulture);
            }
        }
        
        public static string StartingTaskRemind {
            get {
                return ResourceManager.GetString("StartingTaskRemind", resourceCulture);
            }
        }
        
        public static string StartingTips {
            get {
                return ResourceManager.GetString("StartingTips", resourceCulture);
            }
        }
        
        public static string StartLearning {
            get {
                return ResourceManager.GetString("StartLearning", resourceCulture);
            }
        }
        
        public static string StartLocal {
            get {
                return ResourceManager.GetString("StartLocal", resourceCulture);
            }
        }
        
        public static string StartLocalDescription {
            get {
                return ResourceManager.GetString("StartLocalDescription", resourceCulture);
            }
        }
        
        public static string StartLocalExtracting {
            get {
                return ResourceManager.GetString("StartLocalExtracting", resourceCulture);
            }
        }
        
        public static string StartSchedule {
            get {
                return ResourceManager.GetString("StartSchedule", resourceCulture);
            }
        }
        
        public static string StartScheduleFailed_Exception {
            get {
                return ResourceManager.GetString("StartScheduleFailed_Exception", resourceCulture);
            }
        }
        
        public static string StartScheduleFailed_Expired {
            get {
                return ResourceManager.GetString("StartScheduleFailed_Expired", resourceCulture);
            }
        }
        
        public static string StartScheduleFailed_FuncNotEnable {
            get {
                return ResourceManager.GetString("StartScheduleFailed_FuncNotEnable", resourceCulture);
            }
        }
        
        public static string StartScheduleFailed_ManualTask {
            get {
                return ResourceManager.GetString("StartScheduleFailed_ManualTask", resourceCulture);
            }
        }
        
        public static string StartScheduleFailed_TaskNotExist {
            get {
                return ResourceManager.GetString("StartScheduleFailed_TaskNotExist", resourceCulture);
            }
        }
        
        public static string StartScheduleFailedTipTitle {
            get {
                return ResourceManager.GetString("StartScheduleFailedTipTitle", resourceCulture);
            }
        }
        
        public static string StartScheduleTipContent {
            get {
                return ResourceManager.GetString("StartScheduleTipContent", resourceCulture);
            }
        }
        
        public static string StartScheduleTipTitle {
            get {
                return ResourceManager.GetString("StartScheduleTipTitle", resourceCulture);
            }
        }
        
        public static string StartTaskFailed {
            get {
                return ResourceManager.GetString("StartTaskFailed", resourceCulture);
            }
        }
        
        public static string StartTaskFailed_Exception {
            get {
                return ResourceManager.GetString("StartTaskFailed_Exception", resourceCulture);
            }
        }
        
        public static string StartTaskFailedTipContent {
            get {
                return ResourceManager.GetString("StartTaskFailedTipContent", resourceCulture);
            }
        }
        
        public static string StartTaskFailedTipTitle {
            get {
                return ResourceManager.GetString("StartTaskFailedTipTitle", resourceCulture);
            }
        }
        
        public static string StartTaskLocal {
            get {
                return ResourceManager.GetString("StartTaskLocal", resourceCulture);
            }
        }
        
        public static string StartTaskLocalMSG {
            get {
                return ResourceManager.GetString("StartTaskLocalMSG", resourceCulture);
            }
        }
        
        public static string StartTaskMSG {
            get {
                return ResourceManager.GetString("StartTaskMSG", resourceCulture);
            }
        }
        
        public static string StartTaskSchedule {
            get {
                return ResourceManager.GetString("StartTaskSchedule", resourceCulture);
            }
        }
        
        public static string StartTaskScheduleMSG {
            get {
                return ResourceManager.GetString("StartTaskScheduleMSG", resourceCulture);
            }
        }
        
        public static string StartTime {
            get {
                return ResourceManager.GetString("StartTime", resourceCulture);
            }
        }
        
        public static string StartTimingCloudFailed {
            get {
                return ResourceManager.GetString("StartTimingCloudFailed", resourceCulture);
            }
        }
        
        public static string StartTimingCloudFailedReson1 {
            get {
                return ResourceManager.GetString("StartTimingCloudFailedReson1", resourceCulture);
            }
        }
        
        public static string StartTimingCloudFailedReson2 {
            get {
                return ResourceManager.GetString("StartTimingCloudFailedReson2", resourceCulture);
            }
        }
        
        public static string StartTimingCloudFailedReson3 {
            get {
                return ResourceManager.GetString("StartTimingCloudFailedReson3", resourceCulture);
            }
        }
        
        public static string StartTimingCloudSuccess {
            get {
                return ResourceManager.GetString("StartTimingCloudSuccess", resourceCulture);
            }
        }
        
        public static string StartTxt {
            get {
                return ResourceManager.GetString("StartTxt", resourceCulture);
            }
        }
        
        public static string StartWebTask {
            get {
                return ResourceManager.GetString("StartWebTask", resourceCulture);
            }
        }
        
        public static string StartWith {
            get {
                return ResourceManager.GetString("StartWith", resourceCulture);
            }
        }
        
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        public static string StatusCode {
            get {
                return ResourceManager.GetString("StatusCode", resourceCulture);
            }
        }
        
        public static string StatusOutput {
            get {
                return ResourceManager.GetString("StatusOutput", resourceCulture);
            }
        }
        
        public static string Stoped {
            get {
                return ResourceManager.GetString("Stoped", resourceCulture);
            }
        }
        
        public static string StopedSchedule {
            get {
                return ResourceManager.GetString("StopedSchedule", resourceCulture);
            }
        }
        
        public static string StopExportSchedule {
            get {
                return ResourceManager.GetString("StopExportSchedule", resourceCulture);
            }
        }
        
        public static string StopExtract {
            get {
                return ResourceManager.GetString("StopExtract", resourceCulture);
            }
        }
        
        public static string Stoping {
            get {
                return ResourceManager.GetString("Stoping", resourceCulture);
            }
        }
        
        public static string Stopped {
            get {
                return ResourceManager.GetString("Stopped", resourceCulture);
            }
        }
        
        public static string StoppedTasks {
            get {
                return ResourceManager.GetString("StoppedTasks", resourceCulture);
            }
        }
        
        public static string StopScheduleTaskConfirm {
            get {
                return ResourceManager.GetString("StopScheduleTaskConfirm", resourceCulture);
            }
        }
        
        public static string StopTaskConfirm {
            get {
                return ResourceManager.GetString("StopTaskConfirm", resourceCulture);
            }
        }
        
        public static string StopTimes {
            get {
                return ResourceManager.GetString("StopTimes", resourceCulture);
            }
        }
        
        public static string StopTiming {
            get {
                return ResourceManager.GetString("StopTiming", resourceCulture);
            }
        }
        
        public static string StopTxt {
            get {
                return ResourceManager.GetString("StopTxt", resourceCulture);
            }
        }
        
        public static string Strip {
            get {
                return ResourceManager.GetString("Strip", resourceCulture);
            }
        }
        
        public static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        public static string Suffix {
            get {
                return ResourceManager.GetString("Suffix", resourceCulture);
            }
        }
        
        public static string Sunday {
            get {
                return ResourceManager.GetString("Sunday", resourceCulture);
            }
        }
        
        public static string SupplimentRemind {
            get {
                return ResourceManager.GetString("SupplimentRemind", resourceCulture);
            }
        }
        
        public static string SystemSettings {
            get {
                return ResourceManager.GetString("SystemSettings", resourceCulture);
            }
        }
        
        public static string T_AdvancedListDemo {
            get {
                return ResourceManager.GetString("T_AdvancedListDemo", resourceCulture);
            }
        }
        
        public static string T_AdvancedListDetailDemo {
            get {
                return ResourceManager.GetString("T_AdvancedListDetailDemo", resourceCulture);
            }
        }
        
        public static string T_AdvancedSingleDemo {
            get {
                return ResourceManager.GetString("T_AdvancedSingleDemo", resourceCulture);
            }
        }
        
        public static string T_AdvancedUrlListDemo {
            get {
                return ResourceManager.GetString("T_AdvancedUrlListDemo", resourceCulture);
            }
        }
        
        public static string T_ClickAddItem {
            get {
                return ResourceManager.GetString("T_ClickAddItem", resourceCulture);
            }
        }
        
        public static string T_ClickBeginExtracting {
            get {
                return ResourceManager.GetString("T_ClickBeginExtracting", resourceCulture);
            }
        }
        
        public static string T_ClickContent {
            get {
                return ResourceManager.GetString("T_ClickContent", resourceCulture);
            }
        }
        
        public static string T_ClickContinue {
            get {
                return ResourceManager.GetString("T_ClickContinue", resourceCulture);
            }
        }
        
        public static string T_ClickContinueEditList {
            get {
                return ResourceManager.GetString("T_ClickContinueEditList", resourceCulture);
            }
        }
        
        public static string T_ClickCreateList {
            get {
                return ResourceManager.GetString("T_ClickCreateList", resourceCulture);
            }
        }
        
        public static string T_ClickCreateTask {
            get {
                return ResourceManager.GetString("T_ClickCreateTask", resourceCulture);
            }
        }
        
        public static string T_ClickExtractDrama {
            get {
                return ResourceManager.GetString("T_ClickExtractDrama", resourceCulture);
            }
        }
        
        public static string T_ClickExtractElement {
            get {
                return ResourceManager.GetString("T_ClickExtractElement", resourceCulture);
            }
        }
        
        public static string T_ClickExtractMovieName {
            get {
                return ResourceManager.GetString("T_ClickExtractMovieName", resourceCulture);
            }
        }
        
        public static string T_ClickExtractMovieNameTip {
            get {
                return ResourceManager.GetString("T_ClickExtractMovieNameTip", resourceCulture);
            }
        }
        
        public static string T_ClickFinishList {
            get {
                return ResourceManager.GetString("T_ClickFinishList", resourceCulture);
            }
        }
        
        public static string T_ClickFirstData {
            get {
                return ResourceManager.GetString("T_ClickFirstData", resourceCulture);
            }
        }
        
        public static string T_ClickFirstElement {
            get {
                return ResourceManager.GetString("T_ClickFirstElement", resourceCulture);
            }
        }
        
        public static string T_ClickFirstLink {
            get {
                return ResourceManager.GetString("T_ClickFirstLink", resourceCulture);
            }
        }
        
        public static string T_ClickFirstRow {
            get {
                return ResourceManager.GetString("T_ClickFirstRow", resourceCulture);
            }
        }
        
        public static string T_ClickLinkTip {
            get {
                return ResourceManager.GetString("T_ClickLinkTip", resourceCulture);
            }
        }
        
        public static string T_ClickLoop {
            get {
                return ResourceManager.GetString("T_ClickLoop", resourceCulture);
            }
        }
        
        public static string T_ClickNext {
            get {
                return ResourceManager.GetString("T_ClickNext", resourceCulture);
            }
        }
        
        public static string T_ClickNextButton {
            get {
                return ResourceManager.GetString("T_ClickNextButton", resourceCulture);
            }
        }
        
        public static string T_ClickNextTip {
            get {
                return ResourceManager.GetString("T_ClickNextTip", resourceCulture);
            }
        }
        
        public static string T_ClickNextToCreateList {
            get {
                return ResourceManager.GetString("T_ClickNextToCreateList", resourceCulture);
            }
        }
        
        public static string T_ClickNextToExtract {
            get {
                return ResourceManager.GetString("T_ClickNextToExtract", resourceCulture);
            }
        }
        
        public static string T_ClickNextToSetUrl {
            get {
                return ResourceManager.GetString("T_ClickNextToSetUrl", resourceCulture);
            }
        }
        
        public static string T_ClickRedText {
            get {
                return ResourceManager.GetString("T_ClickRedText", resourceCulture);
            }
        }
        
        public static string T_ClickSaveButton {
            get {
                return ResourceManager.GetString("T_ClickSaveButton", resourceCulture);
            }
        }
        
        public static string T_ClickSaveButtonTip {
            get {
                return ResourceManager.GetString("T_ClickSaveButtonTip", resourceCulture);
            }
        }
        
        public static string T_ClickSecondData {
            get {
                return ResourceManager.GetString("T_ClickSecondData", resourceCulture);
            }
        }
        
        public static string T_ClickSecondElement {
            get {
                return ResourceManager.GetString("T_ClickSecondElement", resourceCulture);
            }
        }
        
        public static string T_ClickSecondLink {
            get {
                return ResourceManager.GetString("T_ClickSecondLink", resourceCulture);
            }
        }
        
        public static string T_ClickSecondRow {
            get {
                return ResourceManager.GetString("T_ClickSecondRow", resourceCulture);
            }
        }
        
        public static string T_ClickstartLocal {
            get {
                return ResourceManager.GetString("T_ClickstartLocal", resourceCulture);
            }
        }
        
        public static string T_ClickTime {
            get {
                return ResourceManager.GetString("T_ClickTime", resourceCulture);
            }
        }
        
        public static string T_ClickTitle {
            get {
                return ResourceManager.GetString("T_ClickTitle", resourceCulture);
            }
        }
        
        public static string T_ClickTitleTip {
            get {
                return ResourceManager.GetString("T_ClickTitleTip", resourceCulture);
            }
        }
        
        public static string T_ClickWebPage {
            get {
                return ResourceManager.GetString("T_ClickWebPage", resourceCulture);
            }
        }
        
        public static string T_DragLoop {
            get {
                return ResourceManager.GetString("T_DragLoop", resourceCulture);
            }
        }
        
        public static string T_DragLoopBeforeClick {
            get {
                return ResourceManager.GetString("T_DragLoopBeforeClick", resourceCulture);
            }
        }
        
        public static string T_DragLoopTip {
            get {
                return ResourceManager.GetString("T_DragLoopTip", resourceCulture);
            }
        }
        
        public static string T_EditUrlList {
            get {
                return ResourceManager.GetString("T_EditUrlList", resourceCulture);
            }
        }
        
        public static string T_EditUrlListTip {
            get {
                return ResourceManager.GetString("T_EditUrlListTip", resourceCulture);
            }
        }
        
        public static string T_InputUrl {
            get {
                return ResourceManager.GetString("T_InputUrl", resourceCulture);
            }
        }
        
        public static string T_LearningFromHere {
            get {
                return ResourceManager.GetString("T_LearningFromHere", resourceCulture);
            }
        }
        
        public static string T_LoopClickPage {
            get {
                return ResourceManager.GetString("T_LoopClickPage", resourceCulture);
            }
        }
        
        public static string T_NextPageTip {
            get {
                return ResourceManager.GetString("T_NextPageTip", resourceCulture);
            }
        }
        
        public static string T_OpenPage {
            get {
                return ResourceManager.GetString("T_OpenPage", resourceCulture);
            }
        }
        
        public static string T_SelectNeedPage {
            get {
                return ResourceManager.GetString("T_SelectNeedPage", resourceCulture);
            }
        }
        
        public static string T_SetDataField {
            get {
                return ResourceManager.GetString("T_SetDataField", resourceCulture);
            }
        }
        
        public static string T_SetDetailData {
            get {
                return ResourceManager.GetString("T_SetDetailData", resourceCulture);
            }
        }
        
        public static string T_SetDetailLink {
            get {
                return ResourceManager.GetString("T_SetDetailLink", resourceCulture);
            }
        }
        
        public static string T_SetField {
            get {
                return ResourceManager.GetString("T_SetField", resourceCulture);
            }
        }
        
        public static string T_SetList {
            get {
                return ResourceManager.GetString("T_SetList", resourceCulture);
            }
        }
        
        public static string T_SetOptions {
            get {
                return ResourceManager.GetString("T_SetOptions", resourceCulture);
            }
        }
        
        public static string T_SetPage {
            get {
                return ResourceManager.GetString("T_SetPage", resourceCulture);
            }
        }
        
        public static string T_SetTemplate {
            get {
                return ResourceManager.GetString("T_SetTemplate", resourceCulture);
            }
        }
        
        public static string T_SetUrl {
            get {
                return ResourceManager.GetString("T_SetUrl", resourceCulture);
            }
        }
        
        public static string T_ShouldBeURL {
            get {
                return ResourceManager.GetString("T_ShouldBeURL", resourceCulture);
            }
        }
        
        public static string T_TaskName {
            get {
                return ResourceManager.GetString("T_TaskName", resourceCulture);
            }
        }
        
        public static string T_UrlListTip {
            get {
                return ResourceManager.GetString("T_UrlListTip", resourceCulture);
            }
        }
        
        public static string T_WizardListDemo {
            get {
                return ResourceManager.GetString("T_WizardListDemo", resourceCulture);
            }
        }
        
        public static string T_WizardListDetailDemo {
            get {
                return ResourceManager.GetString("T_WizardListDetailDemo", resourceCulture);
            }
        }
        
        public static string T_WizardSingleDemo {
            get {
                return ResourceManager.GetString("T_WizardSingleDemo", resourceCulture);
            }
        }
        
        public static string T_WizardUrlListDemo {
            get {
                return ResourceManager.GetString("T_WizardUrlListDemo", resourceCulture);
            }
        }
        
        public static string TableExtractPreview {
            get {
                return ResourceManager.GetString("TableExtractPreview", resourceCulture);
            }
        }
        
        public static string TablOwner {
            get {
                return ResourceManager.GetString("TablOwner", resourceCulture);
            }
        }
        
        public static string Tag {
            get {
                return ResourceManager.GetString("Tag", resourceCulture);
            }
        }
        
        public static string TargetPageErrorNoData {
            get {
                return ResourceManager.GetString("TargetPageErrorNoData", resourceCulture);
            }
        }
        
        public static string Task {
            get {
                return ResourceManager.GetString("Task", resourceCulture);
            }
        }
        
        public static string TaskDataIsExporting {
            get {
                return ResourceManager.GetString("TaskDataIsExporting", resourceCulture);
            }
        }
        
        public static string TaskDataIsExportingExtract {
            get {
                return ResourceManager.GetString("TaskDataIsExportingExtract", resourceCulture);
            }
        }
        
        public static string TaskDefineFinish {
            get {
                return ResourceManager.GetString("TaskDefineFinish", resourceCulture);
            }
        }
        
        public static string TaskDefineFinishDesc {
            get {
                return ResourceManager.GetString("TaskDefineFinishDesc", resourceCulture);
            }
        }
        
        public static string TaskDetail {
            get {
                return ResourceManager.GetString("TaskDetail", resourceCulture);
            }
        }
        
        public static string TaskEffective {
            get {
                return ResourceManager.GetString("TaskEffective", resourceCulture);
            }
        }
        
        public static string TaskEnqueue {
            get {
                return ResourceManager.GetString("TaskEnqueue", resourceCulture);
            }
        }
    }
}
