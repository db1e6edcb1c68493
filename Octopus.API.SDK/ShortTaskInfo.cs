/*
 * Pairs a task id with a task name.
 */
namespace Octopus.API.SDK
{
    public class ShortTaskInfo
    {
        public string TaskId { get; set; }
        public string TaskName { get; set; }
    }
}
