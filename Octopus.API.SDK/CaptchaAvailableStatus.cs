/*
 * Outcome codes for a captcha request, numbered 0 to 4, with ServerError at 9.
 */
namespace Octopus.API.SDK
{
    public enum CaptchaAvailableStatus
    {
        None = 0,

		Success = 1,

		AccountExpired = 2,

		NoBalance = 3,

		ReachTodayLimit = 4,

		ServerError = 9
    }
}
