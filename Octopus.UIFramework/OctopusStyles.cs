/*
 * Enums that choose the colours, sizes and weights of the custom controls.
 */
namespace Octopus.UIFramework
{
    /// <summary>
    /// 八达通配色
    /// </summary>
    public enum OctopusColorStyle { Blue, Green }

    public enum OctopusLabelColorStyle { Dark, Secondary }

    public enum OctopusLabelSize { Mini, H5 }

    /// <summary>
    /// The order matters: OctopusFonts turns the values 0 to 3 into fonts of 10 to 16 px.
    /// </summary>
    public enum OctopusProgressBarSize { Tiny, Small, Medium, Tall }

    public enum OctopusProgressBarWeight { Light, Normal }

    public enum OctopusLinkSize { Small }

    public enum OctopusLinkWeight { Regular }

    public enum OctopusTabControlSize { Small }

    public enum OctopusTabControlWeight { Light }
}
