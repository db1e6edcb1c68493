/*
 * Smart-search request input: a URL, a visual tree as bytes, an integer source code and a refresh
 * flag.
 */
namespace Octopus.API.SDK.Entites.Smart
{
    public class SearchModel
    {
        public string Url { get; set; }

        public byte[] VisualTree { get; set; }

        public int From { get; set; }

        public bool IsRefresh { get; set; }
    }

    public enum SmartFrom
    {
        Client = 0,
        Web,
        API
    }
}
