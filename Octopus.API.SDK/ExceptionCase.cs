/*
 * Data-contract record of an exception case: an HTML document, its URL, a URL list and a status
 * code, each marked DataMember for serialization.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Octopus.API.SDK
{
    [DataContract]
    public class ExceptionCase
    {
        [DataMember]
        public string ExceptionHtmlDocument { get; set; }
        [DataMember]
        public string CurrentDocumentUrl { get; set; }
        [DataMember]
        public List<string> UrlList { get; set; }
        [DataMember]
        public int StatusCode { get; set; }
    }
}
