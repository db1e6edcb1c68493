/*
 * Requester record in the helpdesk JSON form: external id, helpdesk id, name, email, mobile phone
 * and a list of custom field values.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Octopus.Models.EWei
{
    public class User
    {
        [JsonProperty(PropertyName = "externalId")]
        public string ExternalId { get; set; }
        
        [JsonProperty(PropertyName = "id")]
        public int Id { get; set; }
        
        [JsonProperty(PropertyName = "name")]
        public string Name { get; set; }
        
        [JsonProperty(PropertyName = "email")]
        public string Email { get; set; }
        [JsonProperty(PropertyName="mobilePhone")]
        public string MobilePhone { get; set; }
        [JsonProperty(PropertyName = "customerCustomFields")]
        public List<CustomFieldObject> CustomerCustomFields { get; set; }
    }
    /// <summary>
    /// UserCustomField holds the numeric field ids that those custom values are filed under. Each
    /// constant is written into CustomFieldObject.Id, so changing one changes which helpdesk field
    /// receives the value.
    /// </summary>
    public class UserCustomField
    {
        public const int UserId = 96282;
        public const int OctopusAccount = 96387;
        public const int CorrespondingCustomer = 101001;
        public const int ClientVersion = 101004;
        public const int AccountType = 96273;
        public const int EffectiveDate = 96280;
        public const int RegisterDate = 96281;
    }
}
