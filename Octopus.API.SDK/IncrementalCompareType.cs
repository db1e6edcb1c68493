/*
 * Comparison modes for incremental extraction; None is -1, below Url at 0.
 */
namespace Octopus.API.SDK
{
    public enum IncrementalCompareType
    {
        None = -1,
        Url = 0,
        UrlAndParameters = 1
    }
}
