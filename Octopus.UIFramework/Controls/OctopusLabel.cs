/*
 * A label whose text color and font are picked from enum values. FontColor maps its enum to
 * ForeColor through OctopusPaint, and FontSize maps its enum to a font through OctopusFonts.
 * ForeColor and Font still work from code but are hidden from the designer.
 */
using Octopus.UIFramework.Design;
using Octopus.UIFramework.Drawing;
using Octopus.UIFramework.Interfaces;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Octopus.UIFramework.Controls
{
    /// <summary>
    /// 八达通标签控件
    /// </summary>
    public class OctopusLabel : OctopusLabelBase
    {
        protected Font font;

        protected OctopusLabelColorStyle fontColor;

        protected OctopusLabelSize fontSize;

        [Browsable(false)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        [Browsable(false)]
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        public OctopusLabelColorStyle FontColor
        {
            get
            {
                return this.fontColor;
            }
            set
            {
                this.fontColor = value;
                // Only the enum is stored, so if ForeColor is later set directly, FontColor still
                // returns the old enum.
                base.ForeColor = OctopusPaint.ForeColor.OctopusCustomLabel.GetFontColor(this.fontColor);
            }
        }

        public OctopusLabelSize FontSize
        {
            get
            {
                return this.fontSize;
            }
            set
            {
                this.fontSize = value;
                // Each assignment replaces base.Font with the font for the new size.
                base.Font = OctopusFonts.OctopusLabel(this.fontSize);
            }
        }
    }
}
