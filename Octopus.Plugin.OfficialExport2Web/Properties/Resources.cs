using System.Drawing;

namespace Octopus.Plugin.OfficialExport2Web.Properties
{
    /// <summary>
    /// The wizard's button images; blank placeholders, as the plug-in ships no image files.
    /// </summary>
    internal class Resources
    {
        internal static Bitmap arrow_left_icon
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap arrowRightIcon
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
