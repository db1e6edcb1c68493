/*
 * Action a client requests; None is what EndListeningMessage sends when stopping.
 */
namespace Octopus.Guard.Common
{
    public enum SharedActionType
    {
        None = 0,
        PushWatchingProcess = 1,
        PopWatchingProcess = 2,
        RefreshWatchingTime = 3
    }
}
