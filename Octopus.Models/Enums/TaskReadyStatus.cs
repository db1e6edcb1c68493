/*
 * Integer constants numbered like TaskStatus New, Ready and Obsolete.
 */
using System;

namespace Octopus.Models.Enums
{
    public class TaskReadyStatus
    {
        public const int New = 0;
        public const int Ready = 1;
        public const int Obsolete = 2;
    }
}
