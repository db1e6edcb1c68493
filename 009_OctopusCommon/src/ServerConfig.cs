using System.Collections.Generic;

namespace Octopus.Common
{
    public static class ServerConfig
    {
        public static IDictionary<string, string> ServerUrls { get; set; }
    }
}
