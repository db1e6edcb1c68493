using System.Drawing;

namespace Octopus.DataExporter.Properties
{
    /// <summary>
    /// The window's resources; the application icon is the system's own placeholder.
    /// </summary>
    internal class Resources
    {
        internal static Icon app
        {
            get { return SystemIcons.Application; }
        }
    }
}
