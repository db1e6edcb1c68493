/*
 * An access token reply carrying ErrorMessage's error fields; Issued defaults to construction time
 * and Expires is Issued plus Expires_In seconds.
 */
using System;

namespace Octopus.API.SDK
{
    public class TokenData : ErrorMessage
    {
        private DateTime issuedDate;

        public string Access_Token { get; set; }
        public string Token_Type { get; set; }
        public string Refresh_Token { get; set; }
        public int Expires_In { get; set; }
        public DateTime Issued
        {
            get
            {
                return issuedDate;
            }
            set
            {
                issuedDate = value;
            }
        }

        public DateTime Expires
        {
            get
            {
                // Recomputed on each read: Issued at 10:00:00 with Expires_In 3600 gives 11:00:00.
                return Issued.AddSeconds(Expires_In);
            }
        }

        public TokenData()
        {
            // Uses local time, not UTC.
            issuedDate = DateTime.Now;
        }

        public override string ToString()
        {
            // Yields type and token separated by a space, such as "Bearer abc"; a null part
            // becomes empty.
            return string.Format("{0} {1}", Token_Type, Access_Token);
        }
    }
}
