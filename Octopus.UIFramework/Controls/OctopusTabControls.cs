/*
 * A tab page and a tab control subclass that add settable properties, most of them stored values
 * that these classes do not read. Only TabItemSize has behaviour: it passes straight through to
 * TabControl.ItemSize.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Octopus.UIFramework.Controls
{
    /// <summary>
    /// 八达通选项卡页
    /// </summary>
    public class OctopusTabPage : TabPage
    {
        public bool CustomBackground { get; set; }

        public bool HorizontalScrollbar { get; set; }

        public bool HorizontalScrollbarBarColor { get; set; }

        public bool HorizontalScrollbarHighlightOnWheel { get; set; }

        public int HorizontalScrollbarSize { get; set; }

        public bool VerticalScrollbar { get; set; }

        public bool VerticalScrollbarBarColor { get; set; }

        public bool VerticalScrollbarHighlightOnWheel { get; set; }

        public int VerticalScrollbarSize { get; set; }

        public string Identification { get; set; }

        public bool IsAllowClose { get; set; }

        public bool IsCloseWithDispose { get; set; }
    }

    /// <summary>
    /// 八达通向导页：选项卡头隐藏的选项卡控件
    /// </summary>
    public class OctopusWizardPage : TabControl
    {
        public Color BottomBorderColor { get; set; }

        public bool CustomBackground { get; set; }

        public OctopusTabControlSize FontSize { get; set; }

        public OctopusTabControlWeight FontWeight { get; set; }

        /// <summary>
        /// The height applies to every tab header, but the width is used only when SizeMode is
        /// Fixed; otherwise each header's width follows its text.
        /// </summary>
        public Size TabItemSize
        {
            get { return ItemSize; }
            set { ItemSize = value; }
        }

        public bool UseStyleColors { get; set; }
    }
}
