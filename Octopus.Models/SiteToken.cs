/*
 * Holds one site token and the date it expires; nothing here checks that date.
 */
using System;

namespace Octopus.Models
{
    public class SiteToken
    {
        /// <summary>
        /// SiteToken的过期日期
        /// </summary>
        public DateTime ExpireDate { get; set; }
        /// <summary>
        /// SiteToken令牌
        /// </summary>
        public string Token { get; set; }
    }
}
