/*
 * Declares the five logging levels callers write through, each taking a message plus optional
 * extra values, and a two-value sensitivity flag.
 */
namespace ZenveTo.Utilities.Core.Logging
{
    public interface ILogger
    {
        void Error(string message, params object[] inputs);
        void Warning(string message, params object[] inputs);
        void Info(string message, params object[] inputs);
        void Debug(string message, params object[] inputs);
        void Trace(string message, params object[] inputs);
    }

    public enum Sensitivity
    {
        Sensitive,
        NotSensitive
    }
}
