/*
 * An engineer record in the helpdesk JSON form: an id plus its defaultServiceDesk group.
 */
using Newtonsoft.Json;

namespace Octopus.Models.EWei
{
    public class CustomerService
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        [JsonProperty(PropertyName="defaultServiceDesk")]
        public CustomerServiceGroup CustomerServiceGroup { get; set; }
    }
}
