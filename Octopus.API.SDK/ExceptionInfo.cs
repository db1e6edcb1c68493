/*
 * One exception report: a timestamp, the user, IP, module and app version, and the exception's
 * type, message and stack trace as strings.
 */
using System;

namespace Octopus.API.SDK
{
    public class ExceptionInfo
    {
        public DateTime Timestamp { get; set; }
        public string UserId { get; set; }
        public string IP { get; set; }
        public string Module { get; set; }
        public string AppVersion { get; set; }
        public string ExceptionType { get; set; }
        public string ExceptionMessage { get; set; }
        public string ExceptionStack { get; set; }
    }
}
