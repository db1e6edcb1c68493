/*
 * States a stored task file is kept under, by integer value.
 */
namespace Octopus.LocalStorage
{
    public enum TaskFileStatus
    {
        New = 1,
        Exported = 2,
        BackUped = 3
    }
}
