/*
 * Fields a task list can be sorted by; TaskId is the default (zero) value.
 */
namespace Octopus.Models.Task
{
    public enum SortTaskField
    {
        TaskId,
        TaskName,
        ExecuteStatus
    }
}
