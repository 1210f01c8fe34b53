/*
 * Checks the exception helpers on an ArgumentException wrapping an InvalidOperationException.
 * Summaries list messages outermost first. Details give the type, source and message of the outer
 * exception only. Both log files start with a header: the single-exception file names only the
 * outer type, while the all-exceptions file names both.
 */
using ZenveTo.Utilities.Core.Exceptions;
using System;
using System.IO;
using Xunit;

namespace ZenveTo.Utilities.Core.Tests
{
    public class ExceptionsTests
    {
        /// <summary>
        /// Actually throws and catches the pair, so the returned exception has its Source filled
        /// in, which the detail check depends on.
        /// </summary>
        private static Exception Thrown()
        {
            try
            {
                try
                {
                    throw new InvalidOperationException("inner");
                }
                catch (Exception inner)
                {
                    throw new ArgumentException("outer", inner);
                }
            }
            catch (Exception e)
            {
                return e;
            }
        }

        [Fact]
        public void SummariesListTheInnerExceptionAfterTheOuter()
        {
            Exception e = Thrown();

            Assert.Equal(new[] { "outer", "inner" }, VELVENOExceptionTools.SummariseException(e));
            // Source is the name of the assembly whose code threw, here the test assembly.
            Assert.Equal(new[] { "Type: System.ArgumentException", "Source: ZenveTo.Utilities.Core.Tests", "Message: outer" },
                VELVENOExceptionTools.GetExceptionDetail(e));
            var all = VELVENOExceptionTools.ListAllExceptions(e);
            // Comparing positions proves the inner exception is listed after the outer one.
            Assert.True(all.IndexOf("Message: outer") < all.IndexOf("Message: inner"));
        }

        [Fact]
        public void LogFilesHoldTheHeaderAndEachExceptionType()
        {
            Exception e = Thrown();
            string one = Path.GetTempFileName();
            string all = Path.GetTempFileName();

            VELVENOExceptionTools.WriteExceptionToFile(e, one);
            VELVENOExceptionTools.WriteAllExceptionsToFile(e, all);
            string oneText = File.ReadAllText(one);
            string allText = File.ReadAllText(all);
            // The temp files are deleted right after reading, before any assert can fail and skip
            // the cleanup.
            File.Delete(one);
            File.Delete(all);

            Assert.StartsWith("-- Error Log --", oneText);
            Assert.Contains("Type: System.ArgumentException", oneText);
            Assert.DoesNotContain("InvalidOperationException", oneText);
            Assert.StartsWith("-- Error Log --", allText);
            Assert.Contains("Type: System.ArgumentException", allText);
            Assert.Contains("Type: System.InvalidOperationException", allText);
        }
    }
}
