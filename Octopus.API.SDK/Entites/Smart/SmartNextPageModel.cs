/*
 * A SmartModel variant that adds one SmartItemModel for the page item.
 */
namespace Octopus.API.SDK.Entites.Smart
{
    public class SmartNextPageModel : SmartModel
    {
        public SmartItemModel PageItem { get; set; }
    }
}
