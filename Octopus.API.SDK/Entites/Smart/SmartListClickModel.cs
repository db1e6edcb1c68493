/*
 * A SmartModel variant that adds a single SmartItemModel as its click item.
 */
namespace Octopus.API.SDK.Entites.Smart
{
    public class SmartListClickModel : SmartModel
    {
        public SmartItemModel ClickItem { get; set; }
    }
}
