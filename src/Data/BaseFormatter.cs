/*
 * Turns values into strings through a table keyed by exact Type, seeded in the constructor with
 * int, long, double, bool and string handlers. The Register overloads add or replace entries,
 * including adopting another formatter's types as forwarding calls. Format looks up the handler
 * for the Type it is given, and turns any handler failure into a logged StringFormatException.
 */
using ZenveTo.Utilities.Core.Exceptions;
using ZenveTo.Utilities.Core.Extensions;
using ZenveTo.Utilities.Core.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenveTo.Utilities.Core.Data
{
    public class BaseFormatter
    {
        /// <summary>
        /// One logger is shared by every instance.
        /// </summary>
        private static ILogger logger = Logging.Configuration.GetLogger<BaseFormatter>();

        private Dictionary<Type, Func<object, String>> typeToFormatterMap;

        public IList<Type> SupportedTypes
        {
            get { return typeToFormatterMap.Keys.ToArray(); }
        }

        public BaseFormatter()
        {
            typeToFormatterMap = new Dictionary<Type, Func<object, String>>();

            Register<int>(s => s.ToString());
            Register<long>(s => ((long)s).ToString());
            Register<double>(s => DoubleConverter.ToExactString((double)s));
            Register<bool>(s => s.ToString());
            Register<String>(s => s.ToString());
        }

        public void Register<P>(P formatter) where P : BaseFormatter
        {
            // Only the types the other formatter has at this moment are copied; each entry calls
            // back into it, so a failure there is logged and wrapped once by it and again here.
            formatter.SupportedTypes.ForEach(t => Register(t, s => formatter.Format(s, t)));
        }

        public void Register<T>(Func<object, String> formatter)
        {
            Register(typeof(T), formatter);
        }

        public void Register(Type type, Func<object, String> formatter)
        {
            // Indexer assignment lets a later registration for the same type replace the earlier
            // one.
            typeToFormatterMap[type] = formatter;
        }

        /// <summary>
        /// Uses the compile-time T, not the runtime type, so Format&lt;object&gt;(5) throws
        /// ArgumentException because object has no entry.
        /// </summary>
        public String Format<T>(T input)
        {
            return Format(input, typeof(T));
        }

        public String Format(object input, Type type)
        {
            Func<object, String> formatter;
            // The lookup sits outside the try block, so an unknown type surfaces as
            // ArgumentException rather than StringFormatException.
            if (!typeToFormatterMap.TryGetValue(type, out formatter))
                throw new ArgumentException(
                    String.Format("Cannot format [{0}] of type [{1}]", input, type.Name));

            try
            {
                return formatter.Invoke(input);
            }
            catch (Exception e)
            {
                string message = "Unable to format [{0}] of type [{1}] to string".With(input, type.Name);
                logger.Error(message);
                logger.Trace(e.Message);
                throw new StringFormatException(message);
            }
        }

        public string FormatArray<T>(T[] input, char separator)
        {
            return String.Join(new string(separator, 1), input.Select(i => Format(i)));
        }
    }
}
