/*
 * Gives the addresses of the API endpoints the SDK calls. The three base addresses are looked up
 * in ServerConfig.ServerUrls under their own keys on every read, falling back to a built-in
 * default when the entry is null or empty. Each endpoint property appends a fixed path to one of
 * them and is recomputed on each read, so a change to the server configuration is seen by the next
 * read.
 */
using Octopus.Common;

namespace Octopus.API.SDK
{
    public static class Constants
    {
        /// <summary>
        /// A compile-time constant, so its value is copied into any assembly that uses it; changing
        /// it needs those assemblies rebuilt.
        /// </summary>
        public const string Success = "success";

        /// <summary>
        /// A configured value is returned unchanged, so a trailing slash there gives a double slash
        /// once a path such as "/api/AllData" is appended.
        /// </summary>
        public static string BaseUrl
        {
            get
            {
                // Key "OctopusApi" serves the data export, task, smart and security addresses.
                var url = ServerConfig.ServerUrls.GetOrDefault("OctopusApi");
                if (!string.IsNullOrEmpty(url)) { return url; }
                return "http://v2.clientapi.example";
            }
        }

        public static string TokenBaseUrl
        {
            get
            {
                // Key "OctopusAuth" serves only TokenURL.
                var url = ServerConfig.ServerUrls.GetOrDefault("OctopusAuth");
                if (!string.IsNullOrEmpty(url)) { return url; }
                return "http://auth.clientapi.example";
            }
        }

        /// <summary>数据上报异常接口</summary>
        public static string ReportExceptionBaseUrl
        {
            get
            {
                // Key "OctopusReportException". Its default is the same as BaseUrl's, so with
                // neither key configured both give the same address.
                var url = ServerConfig.ServerUrls.GetOrDefault("OctopusReportException");
                if (!string.IsNullOrEmpty(url)) { return url; }
                return "http://v2.clientapi.example";
            }

        }

        #region access_token

        /// <summary>获取access_token接口URL</summary>
        public static string TokenURL { get { return string.Format("{0}{1}", TokenBaseUrl, "/token"); } }
        #endregion

        #region 数据导出接口URL

        /// <summary>获取全部数据接口URL  全部已抓到的数据   使用方式get</summary>
        public static string Export_GetAllDataURL { get { return string.Format("{0}{1}", BaseUrl, "/api/AllData"); } }

        /// <summary>获取未导出数据接口URL  未导出的已抓到的数据   使用方式get</summary>
        public static string Export_GetNotExportedDataURL { get { return string.Format("{0}{1}", BaseUrl, "/api/NotExportData"); } }

        /// <summary>获取全部ZIP数据接口URL  全部已抓到的ZIP数据  使用方式get</summary>
        public static string Export_GetAllZIPDataURL { get { return string.Format("{0}{1}", BaseUrl, "/api/AllZIPData"); } }

        /// <summary>获取未导出ZIP数据接口URL   未导出的已抓到的ZIP数据  使用方式get</summary>
        public static string Export_GetNotExportedZIPDataURL { get { return string.Format("{0}{1}", BaseUrl, "/api/NotExportZIPData"); } }
        #endregion

        #region 结果操作管理
        /// <summary>
        /// A public static field, not a constant. Any code can reassign it, and every later reader
        /// sees the new value.
        /// </summary>
        public static string Export_Token_Type = "bearer";
        #endregion

        #region 任务接口

        /// <summary>启动云采集任务  使用方式:post。 参数:TaskId,Level</summary>
        public static string Task_StartURL { get { return string.Format("{0}{1}", BaseUrl, "/api/Task/StartTask"); } }

        /// <summary>停止云采集任务 使用方式:post。参数: TaskId</summary>
        public static string Task_StopURL { get { return string.Format("{0}{1}", BaseUrl, "/api/Task/StopTask"); } }

        /// <summary>删除任务的采集数据 使用方式:post。参数: TaskId</summary>
        public static string Task_RemoveDataURL { get { return string.Format("{0}{1}", BaseUrl, "/api/Task/RemoveDataByTaskId"); } }

        /// <summary>获取任务状态    使用方式：Post，参数：TaskId字符串</summary>
        public static string Task_GetTaskStatusByIdListURL { get { return string.Format("{0}{1}", BaseUrl, "/api/Task/GetTaskStatusByIdList"); } }

        /// <summary>获取正在执行中的任务列表    使用方式：Get 无参数</summary>
        public static string Task_GetExecutingTasksURL { get { return string.Format("{0}{1}", BaseUrl, "/api/Task/GetExecutingTasks"); } }

        /// <summary>根据Task获取规则属性的json传递给本地Studio更新UI规则属性  使用方式：Post，参数：TaskId（Guid）、PropertyName（string）</summary>
        public static string Task_GetTaskRulePropertyByNameURL { get { return string.Format("{0}{1}", BaseUrl, "/api/Task/GetTaskRulePropertyByName"); } }

        /// <summary>修改任务规则     使用方式：Post，参数：taskId,ruleId,jsonProperty  返回bool</summary>
        public static string Task_UpdateTaskRuleURL { get { return string.Format("{0}{1}", BaseUrl, "/api/Task/UpdateTaskRule"); } }

        /// <summary>添加url或text到任务中（免登录地址）</summary>
        public static string Task_AddUrlOrTextToTask { get { return string.Format("{0}{1}", BaseUrl, "/api/Task/AddUrlOrTextToTask"); } }

        #endregion

        /// <summary>api/smart开头的请求</summary>
        public static string BaseSmartUrl { get { return string.Format("{0}{1}", BaseUrl, "/api/smart"); } }

        /// <summary>api/security开头的请求</summary>
        public static string BaseSecurityUrl { get { return string.Format("{0}{1}", BaseUrl, "/api/security"); } }
    }
}
