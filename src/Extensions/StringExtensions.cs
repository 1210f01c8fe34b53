/*
 * Fills a composite format string fluently, as in "{0} items".With(count), by passing it to
 * String.Format.
 */
using System;

namespace ZenveTo.Utilities.Core.Extensions
{
    public static class StringExtensions
    {
        public static string With(this string format, params object[] inputs)
        {
            return String.Format(format, inputs);
        }
    }
}
