/*
 * ErrorMessage holds the error fields that every response type here inherits. TokenData adds the
 * token fields and derives the expiry time from the issue time plus Expires_In seconds.
 */
using System;

namespace Octopus.API.SDK
{
    public class ErrorMessage
    {
        public string Error { get; set; }
        public string Error_Description { get; set; }
    }

    public class TokenData : ErrorMessage
    {
        private DateTime issuedDate;
        public TokenData()
        {
            // Issued defaults to local construction time, and its setter can replace it.
            this.issuedDate = DateTime.Now;
        }
        public string Access_Token { get; set; }
        public string Token_Type { get; set; }
        public string Refresh_Token { get; set; }
        public int Expires_In { get; set; }
        public DateTime Issued
        {
            get { return this.issuedDate; }
            set { this.issuedDate = value; }
        }
        public DateTime Expires
        {
            get
            {
                // This is computed on every read, so Issued 10:00:00 with Expires_In 3600 gives
                // 11:00:00.
                return this.Issued.AddSeconds(this.Expires_In);
            }
        }
    }
}
