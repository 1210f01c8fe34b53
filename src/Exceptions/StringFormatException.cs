/*
 * Message-only exception, raised when a value cannot be formatted to a string.
 */
using System;

namespace ZenveTo.Utilities.Core.Exceptions
{
    public class StringFormatException : Exception
    {
        public StringFormatException(string message) : base(message)
        {
        }
    }
}
