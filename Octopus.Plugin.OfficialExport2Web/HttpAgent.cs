/*
 * Sends a string dictionary to an address with WebClient and returns the response body decoded in
 * the requested encoding; Get and Post differ only in the method name they pass down.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace Octopus.Plugin.OfficialExport2Web
{
    internal static class HttpAgent
    {
        internal static string Get(Dictionary<string, string> data, string address, string encode)
        {
            return UploadValues(data, address, "GET", encode);
        }

        internal static string Post(Dictionary<string, string> data, string address, string encode)
        {
            return UploadValues(data, address, "POST", encode);
        }

        private static string UploadValues(Dictionary<string, string> data, string address, string method, string encode)
        {
            // Null or empty data, or an empty address, sends nothing and returns an empty string.
            if (data != null && data.Count > 0 && !string.IsNullOrEmpty(address))
            {
                NameValueCollection formData = new NameValueCollection();
                foreach (KeyValuePair<string, string> kp in data)
                {
                    formData[kp.Key] = kp.Value;
                }
                byte[] responseContent;
                Encoding enc;
                using (WebClient client = new WebClient())
                {
                    // An unknown encoding name makes GetEncoding throw before any request is sent.
                    enc = Encoding.GetEncoding(encode);
                    client.Encoding = enc;
                    // GET carries the values in the query string; other methods send them as a form.
                    if (method == "GET")
                    {
                        var query = new StringBuilder();
                        foreach (KeyValuePair<string, string> kp in data)
                        {
                            // Keys and values are URL-encoded with the chosen encoding, so a: "1
                            // 2" and pw: "x" become "?a=1+2&pw=x", appended directly to address.
                            query.Append(query.Length == 0 ? "?" : "&").Append(System.Web.HttpUtility.UrlEncode(kp.Key, enc)).Append('=').Append(System.Web.HttpUtility.UrlEncode(kp.Value, enc));
                        }
                        responseContent = client.DownloadData(address + query);
                    }
                    else
                    {
                        // formData goes out as a URL-encoded form body with the given method.
                        responseContent = client.UploadValues(address, method, formData);
                    }
                }

                // The encoding that sent the values also decodes the reply.
                return enc.GetString(responseContent);
            }
            return "";
        }
    }
}
