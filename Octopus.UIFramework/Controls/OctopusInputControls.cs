/*
 * Subclasses of the standard WinForms text box, combo box, radio button, check box, button and
 * line controls, each adding settable properties. Most added properties only store a value that
 * these classes do not read. BoxText, OctopusAutoSize, BorderSize and the line's BorderColor pass
 * straight through to Text, AutoSize, FlatAppearance.BorderSize and BackColor. Only the combo box
 * changes behaviour, by drawing its own items.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Octopus.UIFramework.Controls
{
    /// <summary>
    /// 八达通圆角文本框
    /// </summary>
    public class OctopusCircleTextBox : TextBox
    {
        public Color BorderColor { get; set; }

        public string BoxText
        {
            get { return Text; }
            set { Text = value; }
        }

        public bool ShowTextWhenNull { get; set; }

        public string TextWhenNull { get; set; }
    }

    /// <summary>
    /// 八达通下拉框
    /// </summary>
    public class OctopusComboBox : ComboBox
    {
        public OctopusLinkSize FontSize { get; set; }

        public OctopusLinkWeight FontWeight { get; set; }

        /// <summary>
        /// 自绘下拉项：the items' text, on the selection colour when selected
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            // WinForms raises OnDrawItem only when DrawMode is an owner-draw mode. DrawBackground
            // fills a selected item with the highlight colour, and e.ForeColor is then the
            // matching highlight text colour.
            e.DrawBackground();
            // Index is -1 when the box draws its edit area with no item, so then only the
            // background and the focus rectangle are drawn.
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
            // Calling base after drawing still raises DrawItem, so any handlers draw on top of
            // this text.
            base.OnDrawItem(e);
        }
    }

    /// <summary>
    /// 八达通单选框
    /// </summary>
    public class OctopusRadioButton : RadioButton
    {
        public bool CustomBackground { get; set; }

        public string GroupName { get; set; }

        public bool UseStyleColors { get; set; }
    }

    /// <summary>
    /// 八达通复选框
    /// </summary>
    public class OctopusCheckBox : CheckBox
    {
        public bool OctopusAutoSize
        {
            get { return AutoSize; }
            set { AutoSize = value; }
        }

        public string Value { get; set; }
    }

    /// <summary>
    /// 八达通圆角按钮
    /// </summary>
    public class OctopusCircleButton : Button
    {
        public int BorderSize
        {
            get { return FlatAppearance.BorderSize; }
            // FlatAppearance is used only when FlatStyle is Flat, so for other styles this value
            // shows no border change.
            set { FlatAppearance.BorderSize = value; }
        }

        public int Radius { get; set; }
    }

    /// <summary>
    /// 八达通分隔线
    /// </summary>
    public class OctopusLine : Control
    {
        public Color BorderColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }
    }
}
