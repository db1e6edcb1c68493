/*
 * Gives the border size for a button from its ButtonSize value.
 */
namespace Octopus.UIFramework
{
    public sealed class OctopusBorderSizes
    {
        public sealed class OctopusBorderButton
        {
            public static int GetBorderSize(ButtonSize btnSize)
            {
                switch (btnSize)
                {
                    case ButtonSize.Small:
                        return 1;
                    case ButtonSize.Medium:
                        return 1;
                    case ButtonSize.Tall:
                        return 1;
                    // Any value outside the three named sizes, such as an integer cast to
                    // ButtonSize, lands here and also gets 1, so every input returns 1.
                    default:
                        return 1;
                }
            }
        }
    }
}
