/*
 * Generic response envelope: a status code plus the payload under result.
 */
using Newtonsoft.Json;

namespace Octopus.Models.EWei
{
    public class EWeiResult<T>
    {
        [JsonProperty(PropertyName = "result")]
        public T Result { get; set; }
        [JsonProperty(PropertyName = "status")]
        public int Status { get; set; }
    }
}
