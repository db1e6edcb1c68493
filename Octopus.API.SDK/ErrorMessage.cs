/*
 * Error fields of a server reply; IsSuccess is true only when Error, trimmed and lowercased,
 * equals "success".
 */
using System;

namespace Octopus.API.SDK
{
    public class ErrorMessage
    {
        public const string Success = Constants.Success;
        public string Error { get; set; }
        public string Error_Description { get; set; }
        public bool IsSuccess
        {
            get
            {
                // A null Error gives false, while " Success " or "SUCCESS" gives true.
                return Error == null ? false : Error.Trim().ToLower() == "success";
            }
        }
    }
}
