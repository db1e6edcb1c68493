/*
 * Holds a search id, a list of flow strings and a raw byte result.
 */
using System.Collections.Generic;

namespace Octopus.API.SDK.Entites.Smart
{
    public class SmartResultModel
    {
        public string SearchId { get; set; }

        public List<string> Flows { get; set; }

        public byte[] Result { get; set; }
    }
}
