/*
 * Carries the account snapshot and helpdesk credentials that CrashFeedback.Send reads. AccountType
 * is a raw int using the AccountType enum numbers.
 */
using System;
using Newtonsoft.Json;
using System.Text;

namespace Octopus.Models.EWei
{
    public class CrashFeedbackModel
    {
        public string UserId { get; set; }
        public string UserName { get; set; }
        public int AccountType { get; set; }
        public string Email { get; set; }
        public DateTime RegisterDate { get; set; }
        public DateTime EffectiveDate { get; set; }
        public string ProductVersion { get; set; }
        public string CreationWorkOrderAppKey { get; set; }
        public string CreationWorkOrderAppSecret { get; set; }
        public string CreationWorkOrderUrl { get; set; }
        /// <summary>
        /// Serializes every property, including the app key, secret and URL, to JSON and returns
        /// its UTF-8 bytes as Base64.
        /// </summary>
        public string ToBase64String()
        {
            var json = JsonConvert.SerializeObject(this);
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(json));
        }
    }
}
