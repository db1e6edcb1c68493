/*
 * Status codes and the result of a logon attempt, which bundles a status, its detail text and a
 * TokenData.
 */
namespace Octopus.API.SDK.Entites.Account
{
    /// <summary>
    /// Default is 0, the next four are single bits 1, 2, 4 and 8, and UnknownError is int.MaxValue.
    /// </summary>
    public enum LogOnStatus
    {
        Default = 0x0,
        ServerError = 0x1,
        InternetDisconnected = 0x2,
        Success = 0x4,
        AccessError = 0x8,
        UnknownError =  0x7FFFFFFF
    }

    public class LogOnResult
    {
        //
        // 摘要:
        //     登录状态
        public LogOnStatus Status { get; set; }
        //
        // 摘要:
        //     登录状态具体信息
        public string StatusMessage { get; set; }
        //
        // 摘要:
        //     访问服务器的Token
        public TokenData Token { get; set; }
    }
}
