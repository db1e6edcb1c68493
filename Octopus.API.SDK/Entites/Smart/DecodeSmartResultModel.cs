/*
 * Holds a decoded smart-search result: the search id, flows as string arrays, and a list of
 * SmartModel entries.
 */
using System.Collections.Generic;

namespace Octopus.API.SDK.Entites.Smart
{
    public class DecodeSmartResultModel
    {
        public string SearchId { get; set; }

        public List<string[]> Flows { get; set; }

        public List<SmartModel> XPathModel { get; set; }
    }
}
