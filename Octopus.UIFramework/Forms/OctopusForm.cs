using System.Windows.Forms;

namespace Octopus.UIFramework.Forms
{
    /// <summary>
    /// 八达通窗体
    /// </summary>
    public class OctopusForm : Form
    {
        public OctopusForm()
        {
            OctopusWinButton = new OctopusWinButton(this);
        }

        /// <summary>
        /// 窗体右上角的按钮
        /// </summary>
        public OctopusWinButton OctopusWinButton { get; private set; }

        /// <summary>
        /// 是否显示标题；the window's own title bar shows the caption
        /// </summary>
        public bool IsShowTitle { get; set; } = true;

        /// <summary>
        /// 标题的对齐方式
        /// </summary>
        public TextAlign TextAlign { get; set; }
    }

    public enum TextAlign
    {
        Left,
        Center,
        Right
    }

    /// <summary>
    /// 窗体的最小化、最大化、关闭按钮
    /// </summary>
    public class OctopusWinButton : Control
    {
        private readonly Form form;

        public OctopusWinButton(Form form)
        {
            this.form = form;
            Height = 0;
        }

        public bool ShowMax
        {
            get { return form.MaximizeBox; }
            set { form.MaximizeBox = value; }
        }
    }
}
