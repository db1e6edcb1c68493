/*
 * Same id, score and type fields as SmartModel, but with the XPath kept as raw bytes.
 */
namespace Octopus.API.SDK.Entites.Smart
{
    public class ExtractResultEntity
    {
        public string ResultId { get; set; }
        public double Score { get; set; }
        public int Type { get; set; }
        public byte[] XPath { get; set; }
    }
}
