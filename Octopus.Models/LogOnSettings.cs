/*
 * Login preferences kept between runs: remembered credentials, auto logon, a first-run flag and
 * whether a sound plays when extraction finishes.
 */
namespace Octopus.Models
{
    public class LogOnSettings
    {

        /// <summary>
        /// A fresh instance means first run with nothing remembered: both flags off, an empty (not
        /// null) username and password, and the completion sound on.
        /// </summary>
        public LogOnSettings()
        {
            IsSavePassword = false;
            IsAutoLogOn = false;
            Username = string.Empty;
            Password = string.Empty;
            IsFirstRun = true;
            PlayExtractionFinishAudio = true;
        }

        /// <summary>
        /// 记住密码
        /// </summary>
        public bool IsSavePassword { get; set; }

        /// <summary>
        /// 自动登录
        /// </summary>
        public bool IsAutoLogOn { get; set; }

        /// <summary>
        /// 第一次运行
        /// </summary>
        public bool IsFirstRun { get; set; }

        /// <summary>
        /// 密码
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string Username { get; set; }

        /// <summary>
        /// 播放任务数据抓取完成声音
        /// </summary>
        public bool PlayExtractionFinishAudio { get; set; }
    }
}
