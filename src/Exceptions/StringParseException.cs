/*
 * Message-only exception, raised when a string cannot be parsed to the requested type.
 */
using System;

namespace ZenveTo.Utilities.Core.Exceptions
{
    public class StringParseException : Exception
    {
        public StringParseException(string message) : base(message)
        {
        }
    }
}
