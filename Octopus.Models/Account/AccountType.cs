/*
 * Account tiers numbered 0 to 4. CrashFeedback maps these same numbers to tier labels, with None
 * and Free sharing one label.
 */
namespace Octopus.Models.Account
{
    public enum AccountType
    {
        /// <summary>
        /// 未激活/无账户且未登陆状态
        /// </summary>
        None = 0,
        /// <summary>
        /// 免费账户
        /// </summary>
        Free = 1,
        /// <summary>
        /// 专业版
        /// </summary>
        Professional = 2,
        /// <summary>
        /// 旗舰版
        /// </summary>
        Ultimate = 3,
        /// <summary>
        /// 私有云
        /// </summary>
        PrivateCloud = 4
    }
}
