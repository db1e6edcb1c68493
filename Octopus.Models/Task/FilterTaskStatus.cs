/*
 * Status filter whose values match TaskExecuteStatus, with -1 meaning all.
 */
namespace Octopus.Models.Task
{
    public enum FilterTaskStatus
    {
        All=-1,
        Waiting = 3,
        Executing = 0,
        Stopped = 1,
        Finished = 2,
        Unexecuted = 5
    }
}
