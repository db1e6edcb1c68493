/*
 * Holds a rule as a string tagged with an integer version number.
 */
using System;

namespace Octopus.API.SDK
{
    public class CommonRule
    {
        public int Version { get; set; }
        public string Rule { get; set; }
    }
}
