/*
 * Turns an exception and its chain of inner exceptions into lists of text lines for the console or
 * a file. Summaries collect only messages, outermost first, while the detail lists add type and
 * source. The file writers combine a header, the outer stack trace and one of these lists, then
 * use File.WriteAllLines, which replaces any existing file.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ZenveTo.Utilities.Core.Exceptions
{
    public static class VELVENOExceptionTools
    {
        public static void PrintExceptionSummary(Exception e)
        {
            foreach (var line in SummariseException(e))
            {
                Console.WriteLine(line);
            }
        }

        public static IList<String> SummariseException(Exception e)
        {
            return SummariseException(e, new List<string>());
        }

        /// <summary>
        /// Recurses down InnerException, appending to the caller's list and returning that same
        /// list, so a supplied list keeps its earlier entries.
        /// </summary>
        public static IList<string> SummariseException(Exception e, IList<string> messages)
        {
            messages.Add(e.Message);
            if (e.InnerException != null)
            {
                SummariseException(e.InnerException, messages);
            }
            return messages;
        }

        public static List<string> GetExceptionDetail(Exception e)
        {
            return new List<string>
            {
                String.Format("Type: {0}", e.GetType().ToString()),
                String.Format("Source: {0}", e.Source.ToString()),
                String.Format("Message: {0}", e.Message)
            };
        }

        public static List<string> ListAllExceptions(Exception e)
        {
            List<string> list = new List<string>();
            list.Add(String.Format("Type: {0}", e.GetType().ToString()));
            list.Add(String.Format("Source: {0}", e.Source.ToString()));
            list.Add(String.Format("Message: {0}", e.Message));
            // This "\n" entry becomes a line of its own, leaving extra blank space after each
            // exception's block.
            list.Add("\n");
            if (e.InnerException != null)
            {
                list.AddRange(ListAllExceptions(e.InnerException));
            }
            return list;
        }

        public static List<string>  ListFileHeader(Exception e)
        {
            return new List<string>
            {
                "-- Error Log --", 
                String.Format("DateTime: {0}", DateTime.Now),
                String.Format("Application: {0}", AppDomain.CurrentDomain.FriendlyName),
                "\n"
            };
        }

        public static void WriteExceptionToFile(Exception e, string filename)
        {
            List<string> lines = ListFileHeader(e);
            // Only the outer exception is described here; inner exceptions are left out.
            lines.Add(e.StackTrace);
            lines.Add("\n");
            lines.AddRange(GetExceptionDetail(e));
            File.WriteAllLines(filename, lines);
        }

        public static void WriteAllExceptionsToFile(Exception e, string filename)
        {
            List<string> lines = ListFileHeader(e);
            // The stack trace is the outer exception's; ListAllExceptions then adds type, source
            // and message for it and for every inner exception.
            lines.Add(e.StackTrace);
            lines.Add("\n");
            lines.AddRange(ListAllExceptions(e));
            File.WriteAllLines(filename, lines);
        }
    }
}
