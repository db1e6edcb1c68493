/*
 * Sort direction. No member is zero, so a default value matches neither direction.
 */
namespace Octopus.Models.Task
{
    public enum SortType
    {
        Asc = 1,
        Desc = 2
    }
}
