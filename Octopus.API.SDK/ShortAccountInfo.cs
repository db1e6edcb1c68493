/*
 * Brief account record: user id, email, an integer account type, and registration and effective
 * dates.
 */
using System;

namespace Octopus.API.SDK
{
    public class ShortAccountInfo
    {
        public DateTime EffectiveDate { get; set; }
        public int Type { get; set; }
        public string UserId { get; set; }
        public DateTime RegisterDate { get; set; }
        public string Email { get; set; }
    }
}
