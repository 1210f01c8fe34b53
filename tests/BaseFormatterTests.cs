/*
 * Checks the formatter. Built-in types render with their default text, and arrays are joined by a
 * chosen separator. Doubles are written as exact decimal expansions that parse back to the same
 * value. Formatters registered on one instance can be registered into another. A conversion
 * failure raises StringFormatException with a fixed message.
 */
using ZenveTo.Utilities.Core.Data;
using ZenveTo.Utilities.Core.Exceptions;
using System;
using Xunit;

namespace ZenveTo.Utilities.Core.Tests
{
    public class BaseFormatterTests
    {
        [Fact]
        public void FormatsTheBuiltInTypesAndArrays()
        {
            var formatter = new BaseFormatter();

            Assert.Equal("-42", formatter.Format(-42));
            Assert.Equal("9000000000", formatter.Format(9000000000L));
            Assert.Equal("True", formatter.Format(true));
            Assert.Equal("text", formatter.Format("text"));
            Assert.Equal("1;2;3", formatter.FormatArray(new[] { 1, 2, 3 }, ';'));
        }

        [Fact]
        public void FormatsDoublesExactlyAndParsesThemBack()
        {
            var formatter = new BaseFormatter();
            var parser = new BaseParser();

            // 0.1 is stored as the nearest binary fraction, so its exact decimal expansion runs
            // far past the digit typed.
            Assert.Equal("0.1000000000000000055511151231257827021181583404541015625", formatter.Format(0.1));
            Assert.Equal("99999999999999991611392", formatter.Format(1e23));
            Assert.Equal("-2.5", formatter.Format(-2.5));
            string epsilon = formatter.Format(double.Epsilon);
            // double.Epsilon is 2^-1074, so it has 1074 places after the point and its first
            // nonzero digit comes after 323 zeros. The first 347 characters are "0.", those 323
            // zeros and 22 significant digits.
            Assert.Equal("0." + new string('0', 323) + "4940656458412465441765", epsilon.Substring(0, 347));
            // The length is 2 characters for "0." plus 1074 decimal places.
            Assert.Equal(1076, epsilon.Length);
            foreach (double d in new[] { 0.1, 1e23, -2.5, double.Epsilon, 0, double.NaN, double.NegativeInfinity })
            {
                // Each value must survive the round trip from format to parse, including zero, NaN
                // and negative infinity.
                Assert.Equal(d, parser.Parse<double>(formatter.Format(d)));
            }
        }

        [Fact]
        public void RegisteredFormattersAndTheirTypesAreUsed()
        {
            var chars = new BaseFormatter();
            chars.Register<char>(c => String.Format("'{0}'", c));
            var formatter = new BaseFormatter();

            // A fresh formatter has no char formatter, so this throws until the other instance is
            // registered into it.
            Assert.Throws<ArgumentException>(() => formatter.Format('x'));
            formatter.Register(chars);

            Assert.Equal("'x'", formatter.Format('x'));
        }

        [Fact]
        public void FailingFormatterThrowsStringFormatException()
        {
            // Formatting a string as a long fails, and the message names the value and the type's
            // short name.
            var e = Assert.Throws<StringFormatException>(() => new BaseFormatter().Format("abc", typeof(long)));

            Assert.Equal("Unable to format [abc] of type [Int64] to string", e.Message);
        }
    }
}
