/*
 * Writes log lines to standard error as level, logger name and message. Each of the five level
 * methods passes its own level label to one shared writer, which fills format placeholders only
 * when arguments are given.
 */
using ZenveTo.Utilities.Core.Extensions;
using System;

namespace ZenveTo.Utilities.Core.Logging
{
    public class ConsoleLogger : ILogger
    {
        private readonly string name;

        public ConsoleLogger(string name)
        {
            this.name = name;
        }

        public void Error(string message, params object[] inputs)
        {
            Write("ERROR", message, inputs);
        }

        public void Warning(string message, params object[] inputs)
        {
            Write("WARNING", message, inputs);
        }

        public void Info(string message, params object[] inputs)
        {
            Write("INFO", message, inputs);
        }

        public void Debug(string message, params object[] inputs)
        {
            Write("DEBUG", message, inputs);
        }

        public void Trace(string message, params object[] inputs)
        {
            Write("TRACE", message, inputs);
        }

        private void Write(string level, string message, object[] inputs)
        {
            // With no inputs, the message is printed as it is, so literal braces such as "{x}" do
            // not make String.Format throw.
            string text = inputs.Length > 0 ? message.With(inputs) : message;
            Console.Error.WriteLine(String.Format("{0} {1}: {2}", level, name, text));
        }
    }
}
