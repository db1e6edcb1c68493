/*
 * Per-task options keyed by task and user id, with the same three boolean flags TaskBasicInfo
 * carries.
 */
namespace Octopus.API.SDK
{
    public class TaskInfoParam
    {
        public string TaskId { get; set; }
        public string UserId { get; set; }
        public bool DisableImage { get; set; }
        public bool UseMobileAgent { get; set; }
        public bool AdBlockEnable { get; set; }
    }
}
