/*
 * Colour, brush, font and text-flag lookups for the custom controls, chosen by the style enums.
 * Colours are fixed RGB values, grouped first by role (fore, back, border) in nested classes and
 * then by control. GetTextFormatFlags turns a ContentAlignment into the flags that TextRenderer
 * uses.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Octopus.UIFramework.Drawing
{
    /// <summary>
    /// 八达通控件的颜色
    /// </summary>
    public static class OctopusPaint
    {
        public static Color GetStyleColor(OctopusColorStyle style)
        {
            // Any style other than Green, including values outside the enum, gives the blue
            // colour.
            return style == OctopusColorStyle.Green ? Color.FromArgb(76, 175, 80) : Color.FromArgb(33, 150, 243);
        }

        public static Brush GetStyleBrush(OctopusColorStyle style)
        {
            // A new GDI+ brush is made on every call, so the caller owns it and must dispose it.
            return new SolidBrush(GetStyleColor(style));
        }

        public static TextFormatFlags GetTextFormatFlags(ContentAlignment textAlign)
        {
            // Left and Top are the zero values of TextFormatFlags and need no flag. Each test
            // masks the three alignments of one column or one row. Example: MiddleRight misses the
            // centre mask, hits the right mask and then the middle mask, giving SingleLine | Right
            // | VerticalCenter.
            var flags = TextFormatFlags.SingleLine;
            if ((textAlign & (ContentAlignment.TopCenter | ContentAlignment.MiddleCenter | ContentAlignment.BottomCenter)) != 0)
                flags |= TextFormatFlags.HorizontalCenter;
            else if ((textAlign & (ContentAlignment.TopRight | ContentAlignment.MiddleRight | ContentAlignment.BottomRight)) != 0)
                flags |= TextFormatFlags.Right;
            if ((textAlign & (ContentAlignment.MiddleLeft | ContentAlignment.MiddleCenter | ContentAlignment.MiddleRight)) != 0)
                flags |= TextFormatFlags.VerticalCenter;
            else if ((textAlign & (ContentAlignment.BottomLeft | ContentAlignment.BottomCenter | ContentAlignment.BottomRight)) != 0)
                flags |= TextFormatFlags.Bottom;
            return flags;
        }

        public static class ForeColor
        {
            public static class OctopusCustomLabel
            {
                public static Color GetFontColor(OctopusLabelColorStyle style)
                {
                    return style == OctopusLabelColorStyle.Secondary ? Color.FromArgb(128, 128, 128) : Color.FromArgb(51, 51, 51);
                }
            }

            public static class ProgressBar
            {
                public static Color Disabled() { return Color.FromArgb(170, 170, 170); }

                public static Color Normal(OctopusColorStyle style) { return GetStyleColor(style); }
            }
        }

        public static class BackColor
        {
            public static class ProgressBar
            {
                public static class Bar
                {
                    public static Color Disabled() { return Color.FromArgb(235, 235, 235); }

                    public static Color Normal(OctopusColorStyle style) { return Color.FromArgb(242, 242, 242); }
                }
            }
        }

        public static class BorderColor
        {
            public static class ProgressBar
            {
                public static Color Normal() { return Color.FromArgb(217, 221, 240); }
            }
        }
    }

    /// <summary>
    /// 八达通控件的字体
    /// </summary>
    public static class OctopusFonts
    {
        public static Font OctopusLabel(OctopusLabelSize size)
        {
            // The size is in pixels, so it does not change with the point-to-pixel conversion:
            // Mini gives 12 px and any other size 14 px. Each call returns a new Font, which the
            // caller disposes.
            return new Font("Microsoft YaHei UI", size == OctopusLabelSize.Mini ? 12F : 14F, FontStyle.Regular, GraphicsUnit.Pixel);
        }

        public static Font ProgressBar(OctopusProgressBarSize size, OctopusProgressBarWeight weight)
        {
            // Each size step adds 2 px to a 10 px base: Tiny 10, Small 12, Medium 14, Tall 16.
            // Light gives a regular font and any other weight bold.
            return new Font("Microsoft YaHei UI", 10F + 2 * (int)size, weight == OctopusProgressBarWeight.Light ? FontStyle.Regular : FontStyle.Bold, GraphicsUnit.Pixel);
        }
    }
}
