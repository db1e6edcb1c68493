/*
 * One custom field value sent with a requester. Id picks the field, and Send leaves the nested
 * CustomField null.
 */
using Newtonsoft.Json;

namespace Octopus.Models.EWei
{
    public class CustomFieldObject
    {
        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }
        [JsonProperty(PropertyName="id")]
        public int Id { get; set;}
        [JsonProperty(PropertyName = "customField")]
        public CustomField CustomField { get; set; }
    }
}
