using System.Collections.Generic;
using System.Configuration;

namespace Octopus.Common
{
    public static class ServerConfig
    {
        /// <summary>
        /// The API addresses, read from the program's appSettings (keys OctopusApi, OctopusAuth,
        /// OctopusReportException); a missing key leaves the caller's own default in force.
        /// </summary>
        public static IDictionary<string, string> ServerUrls { get; set; } = ReadServerUrls();

        private static IDictionary<string, string> ReadServerUrls()
        {
            var urls = new Dictionary<string, string>();
            foreach (var key in new[] { "OctopusApi", "OctopusAuth", "OctopusReportException" })
            {
                urls[key] = ConfigurationManager.AppSettings[key];
            }
            return urls;
        }

        public static string GetOrDefault(this IDictionary<string, string> urls, string key)
        {
            string url;
            return urls != null && urls.TryGetValue(key, out url) ? url : null;
        }
    }
}
