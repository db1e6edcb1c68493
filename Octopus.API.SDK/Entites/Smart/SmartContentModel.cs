/*
 * A SmartModel variant that adds a list of SmartItemModel entries.
 */
using System.Collections.Generic;

namespace Octopus.API.SDK.Entites.Smart
{
    public class SmartContentModel : SmartModel
    {
        public List<SmartItemModel> Items { get; set; }
    }
}
