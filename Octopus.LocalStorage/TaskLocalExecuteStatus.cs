/*
 * Run states of a task's local execution, stored as integers.
 */
namespace Octopus.LocalStorage
{
    public enum TaskLocalExecuteStatus
    {
        None = 0,
        Running = 1,
        Stopped = 2,
        Completed = 3
    }
}
