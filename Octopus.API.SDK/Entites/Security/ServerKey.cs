/*
 * Holds a key string together with the date it expires.
 */
using System;

namespace Octopus.API.SDK.Entites.Security
{
    public class ServerKey
    {
        public string Key { get; set; }

        public DateTime ExpireDate { get; set; }
    }
}
