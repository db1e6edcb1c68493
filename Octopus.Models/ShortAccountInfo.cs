/*
 * Minimal account snapshot: user id, email, registration and effective dates, and a numeric
 * account Type.
 */
using System;
using Octopus.Models.Account;

namespace Octopus.Models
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
