/*
 * Custom field definition; only its title is mapped from JSON.
 */
using Newtonsoft.Json;

namespace Octopus.Models.EWei
{
    public class CustomField
    {
        [JsonProperty(PropertyName = "title")]
        public string Title { get; set; }
    }
}
