/*
 * Redirects standard error while a parse fails and checks that the parser logged an ERROR line
 * naming itself and the failure. The Console collection keeps xUnit from running this in parallel
 * with other tests in that collection.
 */
using ZenveTo.Utilities.Core.Data;
using ZenveTo.Utilities.Core.Exceptions;
using System;
using System.IO;
using Xunit;

namespace ZenveTo.Utilities.Core.Tests
{
    [Collection("Console")]
    public class LoggingTests
    {
        [Fact]
        public void ParseFailureLogsAnErrorLineNamingTheParser()
        {
            TextWriter error = Console.Error;
            var captured = new StringWriter();
            Console.SetError(captured);
            try
            {
                Assert.Throws<StringParseException>(() => new BaseParser().Parse<int>("{x}"));
            }
            finally
            {
                // Restoring in finally puts the real error stream back even if the assert throws.
                Console.SetError(error);
            }

            Assert.Contains("ERROR BaseParser: Unable to parse string [{x}] to type [Int32]", captured.ToString());
        }
    }
}
