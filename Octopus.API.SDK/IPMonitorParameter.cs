/*
 * Data-contract payload for IP monitoring of a task: task id, start URL, IP, a normal URL list and
 * HTML document, server name, domain, and ExceptionCase entries.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Octopus.API.SDK
{
    [DataContract]
    public class IPMonitorParameter
    {
        [DataMember]
        public string TaskId { get; set; }
        [DataMember]
        public string StartUrl { get; set; }
        [DataMember]
        public string IP { get; set; }
        [DataMember]
        public List<string> NormalUrlList { get; set; }
        [DataMember]
        public string NormalHtmlDocument { get; set; }
        [DataMember]
        public string ServerName { get; set; }
        [DataMember]
        public string Domain { get; set; }
        /// <summary>
        /// ExceptionCase is itself a DataContract, so this nested list serializes under the same
        /// contract.
        /// </summary>
        [DataMember]
        public List<ExceptionCase> ExceptionCases { get; set; }
    }
}
