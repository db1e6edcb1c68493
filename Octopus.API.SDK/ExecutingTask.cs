/*
 * Pairs a task id with an integer priority.
 */
namespace Octopus.API.SDK
{
    public class ExecutingTask
    {
        public string TaskId { get; set; }
        public int Priority { get; set; }
    }
}
