/*
 * A SmartModel variant with a row XPath and a list of SmartItemModel fields.
 */
using System.Collections.Generic;

namespace Octopus.API.SDK.Entites.Smart
{
    public class SmartListModel : SmartModel
    {
        public string RowXPath { get; set; }

        public List<SmartItemModel> Items { get; set; }
    }
}
