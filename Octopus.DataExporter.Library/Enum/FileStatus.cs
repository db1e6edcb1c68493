/*
 * Lifecycle states of a stored task file, numbered starting at one.
 */
namespace Octopus.DataExporter.Library.Enum
{
    public enum FileStatus
    {
        New = 1,
        Exported = 2,
        BackUped = 3
    }
}
