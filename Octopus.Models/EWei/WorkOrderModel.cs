/*
 * Ticket shape exchanged with the helpdesk: status as a lowercase string, service desk, engineer,
 * subject, description and requester. Send builds one, and the same type is the payload of the
 * result envelope.
 */
using Newtonsoft.Json;

namespace Octopus.Models.EWei
{
    public class WorkOrderModel
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }

        [JsonProperty(PropertyName = "status")]
        public string Status { get; set; }
        
        [JsonProperty(PropertyName = "serviceDesk")]
        public CustomerServiceGroup serviceDesk { get; set; }

        [JsonProperty(PropertyName = "engineer")]
        public CustomerService Engineer { get; set; }

        [JsonProperty(PropertyName = "subject")]
        public string Subject { get; set; }
        
        [JsonProperty(PropertyName = "description")]
        public string Description { get; set; }
        [JsonProperty(PropertyName = "requester")]
        public User Requester { get; set; }
    }
}
