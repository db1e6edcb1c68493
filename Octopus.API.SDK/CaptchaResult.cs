/*
 * Holds a captcha request's status code together with a captcha string.
 */
namespace Octopus.API.SDK
{
    public class CaptchaResult
    {
        public CaptchaAvailableStatus Status { get; set; }
        public string Captcha { get; set; }
    }
}
