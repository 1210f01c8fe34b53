/*
 * Reads the first command-line argument as comma-separated doubles and prints them back, joined by
 * commas, through the formatter. Returns 0 on success and 1 when no argument is given or parsing
 * fails.
 */
using ZenveTo.Utilities.Core.Data;
using ZenveTo.Utilities.Core.Exceptions;
using System;

namespace ZenveTo.Utilities.Core.Example
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("Usage: example <comma-separated numbers, such as 0.1,2.5,-3>");
                return 1;
            }

            try
            {
                // Only args[0] is read. Exceptions other than StringParseException are not caught
                // here.
                double[] values = new BaseParser().ParseArray<double>(args[0], ',');
                Console.WriteLine(new BaseFormatter().FormatArray(values, ','));
                return 0;
            }
            catch (StringParseException e)
            {
                VELVENOExceptionTools.PrintExceptionSummary(e);
                return 1;
            }
        }
    }
}
