/*
 * A button-type enum and a wrapper that shows a standard MessageBox, with the buttons and icon
 * chosen by that type.
 */
using System.Windows.Forms;

namespace Octopus.UIFramework.Forms
{
    /// <summary>
    /// 消息框的按钮类型
    /// </summary>
    public enum MessageType
    {
        Yes,
        YesNo,
        YesOrNo,
        Error
    }

    /// <summary>
    /// 八达通消息框
    /// </summary>
    public static class OctopusMessageBox
    {
        public static DialogResult Show(string text)
        {
            // The empty caption leaves the box's title bar blank.
            return Show(string.Empty, text);
        }

        /// <summary>
        /// okText 与 cancelText 是按钮文字；系统消息框用自己的按钮文字
        /// </summary>
        public static DialogResult Show(string caption, string text, MessageType? type = null, string okText = null, string cancelText = null)
        {
            // YesNo and YesOrNo both give Yes and No buttons with a question icon, and Error gives
            // OK with an error icon. Yes, null and any other value give OK with an information
            // icon. The result is the system box's DialogResult, for example DialogResult.No.
            switch (type)
            {
                case MessageType.YesNo:
                case MessageType.YesOrNo:
                    return MessageBox.Show(text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                case MessageType.Error:
                    return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                default:
                    return MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
    }
}
