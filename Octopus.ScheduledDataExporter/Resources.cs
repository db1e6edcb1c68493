namespace Octopus.ScheduledDataExporter
{
    /// <summary>
    /// The shared strings under the name this program's files use for them.
    /// </summary>
    internal class Resources : Octopus.Resources.Properties.Resources
    {
    }
}
