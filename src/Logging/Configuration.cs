/*
 * Returns a new console logger on every call, named after the short name of the type argument.
 */
namespace ZenveTo.Utilities.Core.Logging
{
    public static class Configuration
    {
        public static ILogger GetLogger<T>()
        {
            return new ConsoleLogger(typeof(T).Name);
        }
    }
}
