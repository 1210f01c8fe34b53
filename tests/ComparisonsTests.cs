/*
 * Checks that SimpleEqualityComparer uses its equality and hash delegates, by removing duplicate
 * strings case-insensitively with Distinct and with a HashSet.
 */
using ZenveTo.Utilities.Core.Comparisons;
using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ZenveTo.Utilities.Core.Tests
{
    public class ComparisonsTests
    {
        [Fact]
        public void SimpleEqualityComparerUsesItsDelegates()
        {
            var ignoreCase = new SimpleEqualityComparer<string>(
                (x, y) => String.Equals(x, y, StringComparison.OrdinalIgnoreCase),
                s => s.ToUpperInvariant().GetHashCode());

            // Distinct keeps the first member of each equal group, in order, so "a" and "B"
            // remain.
            Assert.Equal(new[] { "a", "B" }, new[] { "a", "A", "B", "b" }.Distinct(ignoreCase));
            // Add returns false because "X" matches "x" under both delegates.
            Assert.False(new HashSet<string>(ignoreCase) { "x" }.Add("X"));
        }
    }
}
