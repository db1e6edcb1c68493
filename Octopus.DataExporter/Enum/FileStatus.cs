using System;

namespace Octopus.DataExporter.Enum
{
    /// <summary>
    ///Defines the FileStatus
    /// </summary>
    public enum FileStatus
    {
        /// <summary>
        /// Numbering starts at 1, so a default of zero matches no status.
        /// </summary>
        New = 1,
        Exported = 2,
        BackUped = 3
    }
}
