/*
 * Pairs a task id with its Xoml held as a string.
 */
namespace Octopus.API.SDK
{
    public class TaskXomlInfo
    {
        public string TaskId { get; set; }
        public string Xoml { get; set; }
    }
}
