/*
 * Details reported for one login: the user, the client launch, and the machine's MAC address,
 * client version, OS, culture, time zone and IP address. Every field is a string except
 * LogOnDateTime, so callers must format values such as the culture and time zone themselves.
 */
using System;

namespace Octopus.Models.Account
{
    public class LogOnReportEntity
    {
        /// <summary>
        /// 用户标识符
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 启动标识符
        /// </summary>
        public string LaunchId { get; set; }

        /// <summary>
        /// Mac地址
        /// </summary>
        public string MacAddress { get; set; }

        /// <summary>
        /// 版本号
        /// </summary>
        public string Version { get; set; }

        /// <summary>
        /// 系统
        /// </summary>
        public string UserOS { get; set; }

        /// <summary>
        /// 语言版本
        /// </summary>
        public string CultureInfo { get; set; }

        /// <summary>
        /// 时区
        /// </summary>
        public string TimeZone { get; set; }

        /// <summary>
        /// IP地址
        /// </summary>
        public string IPAddress { get; set; }

        /// <summary>
        /// 登陆时间
        /// </summary>
        public DateTime LogOnDateTime { get; set; }
    }
}
