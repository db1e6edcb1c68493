/*
 * Holds a token string together with its expiry date.
 */
using System;

namespace Octopus.API.SDK.Entites
{
    public class SiteToken
    {
        public DateTime ExpireDate { get; set; }
        public string Token { get; set; }
    }
}
