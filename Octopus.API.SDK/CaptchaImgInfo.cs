/*
 * Pairs a task id with a captcha image held as a string.
 */
namespace Octopus.API.SDK
{
    public class CaptchaImgInfo
    {
        public string TaskId { get; set; }
        public string Img { get; set; }
    }
}
