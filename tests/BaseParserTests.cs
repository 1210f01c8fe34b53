/*
 * Checks the parser. Built-in types parse, and arrays are split on a chosen separator. A char
 * parser registered on one instance serves another once that instance is registered into it.
 * Unparsable input raises StringParseException naming the input and the type.
 */
using ZenveTo.Utilities.Core.Data;
using ZenveTo.Utilities.Core.Exceptions;
using System;
using Xunit;

namespace ZenveTo.Utilities.Core.Tests
{
    public class BaseParserTests
    {
        [Fact]
        public void ParsesTheBuiltInTypesAndArrays()
        {
            var parser = new BaseParser();

            Assert.Equal(-42, parser.Parse<int>("-42"));
            Assert.Equal(9000000000L, parser.Parse<long>("9000000000"));
            Assert.Equal(2.5, parser.Parse<double>("2.5"));
            Assert.True(parser.Parse<bool>("true"));
            Assert.Equal("text", parser.Parse<string>("text"));
            Assert.Equal(new[] { 1, 2, 3 }, parser.ParseArray<int>("1;2;3", ';'));
        }

        [Fact]
        public void RegisteredParsersAndTheirTypesAreUsed()
        {
            var chars = new BaseParser();
            chars.Register<char>(s => s[0]);
            var parser = new BaseParser();

            // No char parser exists by default, and a missing parser shows up as ArgumentException
            // rather than StringParseException.
            Assert.Throws<ArgumentException>(() => parser.Parse<char>("x"));
            parser.Register(chars);

            Assert.Equal('x', parser.Parse<char>("x"));
        }

        [Fact]
        public void BadInputThrowsStringParseExceptionNamingInputAndType()
        {
            var e = Assert.Throws<StringParseException>(() => new BaseParser().Parse<int>("abc"));

            // The type is named by its short name, Int32, not by the C# alias int.
            Assert.Equal("Unable to parse string [abc] to type [Int32]", e.Message);
        }
    }
}
