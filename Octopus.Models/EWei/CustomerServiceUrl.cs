/*
 * Maps a custom service entry from the JSON keys customId, customName and url; the C# property
 * names differ from these keys.
 */
using Newtonsoft.Json;

namespace Octopus.Models.EWei
{
    public class CustomerServiceUrl
    {
        // 客服标识
        [JsonProperty(PropertyName = "customId")]
        public string CustomId { get; set; }

        // 客服名称
        [JsonProperty(PropertyName = "customName")]
        public string CustomeName { get; set; }

        // 客服接口Url
        [JsonProperty(PropertyName = "url")]
        public string CustomServiceUrl { get; set; }
    }
}
