using System;

namespace Octopus.API.SDK.Util
{
    /// <summary>The server refused the request and said why in its error body.</summary>
    public class AccessException : Exception
    {
        public AccessException(string message, string error) : base(message)
        {
            Error = error;
        }

        public string Error { get; private set; }
    }

    /// <summary>The server could not be reached.</summary>
    public class InternetException : Exception
    {
        public InternetException(string message) : base(message)
        {
        }
    }
}
