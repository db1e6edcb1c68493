/*
 * Lists the target formats an export can produce. The chosen value reaches the writer process
 * through SharedObject.
 */
namespace Octopus.DataExporter.Library.Enum
{

    public enum FileType
    {
        Excel2003,
        Excel2007,
        CSV,
        HTML,
        Database,
        Website
    }

}
