/*
 * Holds a search id, URLs and a result as raw bytes, plus one flow string.
 */
namespace Octopus.API.SDK.Entites.Smart
{
    public class SmartWorkflowModel
    {
        public string SearchId { get; set; }

        public byte[] Urls { get; set; }

        public string Flow { get; set; }

        public byte[] Result { get; set; }
    }
}
