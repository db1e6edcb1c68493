using System;

namespace Octopus.DataExporter.Enum
{
    /// <summary>
    ///Defines the different output file formats of the exporter
    /// </summary>
    public enum FileType
    {
        /// <summary>
        /// Explicit values keep each format's number stable if stored or compared as integers.
        /// </summary>
        Excel2003 = 0,
        Excel2007 = 1,
        CSV = 2,
        HTML = 3,
        Database = 4,
        Website = 5
    }
}
