/*
 * Clips a control to a rounded rectangle by setting its Region to a closed path of four corner
 * arcs.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing;

namespace Octopus.UIFramework.Ex
{
    /// <summary>
    /// 圆角区域
    /// </summary>
    public static class Elipse
    {
        public static void Apply(Control control, int radius, int offsetX, int offsetY)
        {
            // A radius of zero or less leaves the existing Region unchanged.
            if (radius <= 0)
            {
                return;
            }
            // The rectangle starts at the offset but still ends at the control's edge, so offsets
            // trim only the top and left. radius is the arc's bounding box, so 10 gives 5 px
            // corners. The Region is fixed to the current size and must be applied again after a
            // resize.
            var bounds = new Rectangle(offsetX, offsetY, control.Width - offsetX, control.Height - offsetY);
            var path = new GraphicsPath();
            path.AddArc(bounds.Left, bounds.Top, radius, radius, 180, 90);
            path.AddArc(bounds.Right - radius, bounds.Top, radius, radius, 270, 90);
            path.AddArc(bounds.Right - radius, bounds.Bottom - radius, radius, radius, 0, 90);
            path.AddArc(bounds.Left, bounds.Bottom - radius, radius, radius, 90, 90);
            path.CloseFigure();
            control.Region = new Region(path);
        }
    }
}
