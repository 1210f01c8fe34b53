/*
 * Turns strings into typed values through a table keyed by exact Type, seeded with int, long,
 * double, bool and string parsers built on the standard Parse methods. Registration works like the
 * formatter's: later entries replace earlier ones, and another parser's types can be adopted as
 * forwarding calls. Parse throws ArgumentException for an unknown type before any parsing, and
 * turns any parser failure into a logged StringParseException.
 */
using ZenveTo.Utilities.Core.Exceptions;
using ZenveTo.Utilities.Core.Extensions;
using ZenveTo.Utilities.Core.Logging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenveTo.Utilities.Core.Data
{
    public class BaseParser
    {
        private static ILogger logger = Logging.Configuration.GetLogger<BaseParser>();

        private Dictionary<Type, Func<String, object>> typeToParserMap;

        public IList<Type> SupportedTypes
        {
            get { return typeToParserMap.Keys.ToArray(); }
        }

        public BaseParser()
        {
            typeToParserMap = new Dictionary<Type, Func<string, object>>();

            Register<int>(s => int.Parse(s));
            Register<long>(s => long.Parse(s));
            Register<double>(s => double.Parse(s));
            Register<bool>(s => bool.Parse(s));
            Register<String>(s => s);
        }

        public void Register<P>(P parser) where P : BaseParser
        {
            parser.SupportedTypes.ForEach(t => Register(t, s => parser.Parse(s, t)));
        }

        public void Register<T>(Func<String, object> parser)
        {
            Register(typeof(T), parser);
        }

        public void Register(Type type, Func<String, object> parser)
        {
            typeToParserMap[type] = parser;
        }

        public T Parse<T>(string input)
        {
            // The cast unboxes the returned object, so a registered parser must return exactly T.
            return (T)Parse(input, typeof(T));
        }

        public object Parse(string input, Type type)
        {
            Func<string, object> parser;
            if (!typeToParserMap.TryGetValue(type, out parser))
                throw new ArgumentException(
                    String.Format("Cannot parse [{0}] to type of [{1}]", input, type.Name));

            try
            {
                return parser.Invoke(input);
            }
            catch (Exception e)
            {
                string message = "Unable to parse string [{0}] to type [{1}]".With(input, type.Name);
                logger.Error(message);
                logger.Trace(e.Message);
                throw new StringParseException(message);
            }
        }

        public T[] ParseArray<T>(string input, char separator)
        {
            // Empty pieces are kept: "1,,3" split on ',' gives three pieces, and the empty middle
            // one makes int parsing throw StringParseException; an empty input likewise yields one
            // empty piece.
            string[] splitInput = input.Split(separator);
            T[] result = new T[splitInput.Length];

            for (int i = 0; i < splitInput.Length; i++)
            {
                result[i] = Parse<T>(splitInput[i]);
            }

            return result;
        }
    }
}
