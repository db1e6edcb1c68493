/*
 * Extends Async with a stored result-returning function and a field for its result.
 */
using System;

namespace Octopus.Common
{
    public class Async<TResult> : Async
    {
        internal TResult m_tResult;
        internal Func<TResult> m_function;

        public Async(Func<TResult> function)
        {
            m_function = function;
        }
    }
}
