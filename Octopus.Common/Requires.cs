/*
 * Argument guards that throw ArgumentNullException for a null reference, a null or empty string,
 * or a null or empty sequence; Any reads at most one element.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Octopus.Common
{
    public static class Requires
    {
        public static void NotNull<T>(T obj, string parameterName) where T : class
        {
            if (obj == null)
                throw new ArgumentNullException(parameterName);
        }

        public static void NotNullOrEmpty(string str, string parameterName)
        {
            if (string.IsNullOrEmpty(str))
                throw new ArgumentNullException(parameterName);
        }

        public static void NotNullOrEmpty<T>(IEnumerable<T> items, string parameterName)
        {
            if (items == null || !items.Any())
                throw new ArgumentNullException(parameterName);
        }
    }
}
