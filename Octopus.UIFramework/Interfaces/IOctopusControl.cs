namespace Octopus.UIFramework.Interfaces
{
    /// <summary>
    /// 八达通控件
    /// </summary>
    public interface IOctopusControl
    {
    }
}
