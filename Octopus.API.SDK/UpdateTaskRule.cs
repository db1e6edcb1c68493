/*
 * Pairs a task id with one rule name and value.
 */
namespace Octopus.API.SDK
{
    public class UpdateTaskRule
    {
        public string TaskId { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
