using System.Windows.Forms.Design;

namespace Octopus.UIFramework.Design
{
    /// <summary>
    /// 八达通进度条的设计器
    /// </summary>
    public class OctopusProgressBarDesigner : ControlDesigner
    {
    }
}
