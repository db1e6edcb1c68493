/*
 * A service desk group in the helpdesk JSON form. Send fills only Id, so Engineers stays null and
 * is omitted.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Octopus.Models.EWei
{
    public class CustomerServiceGroup
    {
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        [JsonProperty(PropertyName = "engineers")]
        public List<CustomerService> Engineers { get; set; }
    }
}
