/*
 * A daily captcha limit: whether it applies, and its count.
 */
namespace Octopus.API.SDK
{
    public class UserCaptchaDayLimitationSetting
    {
        public bool IsLimit { get; set; }
        public int Limit { get; set; }
    }
}
