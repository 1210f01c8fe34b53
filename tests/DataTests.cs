/*
 * Checks three helpers. ArrayFactory builds jagged arrays with the given length at each level.
 * Comparer.Compare holds for two doubles within a threshold. Iterate.Over yields a stepped range
 * that includes its end, and an enumerator can walk it again after Reset.
 */
using ZenveTo.Utilities.Core.Data;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace ZenveTo.Utilities.Core.Tests
{
    public class DataTests
    {
        [Fact]
        public void ArrayFactoryCreatesJaggedArrays()
        {
            // Each argument is the length at one level, outermost first, so this gives 2 rows of
            // 3.
            int[][] twoDimensions = ArrayFactory.Create<int>(2, 3);
            int[][][] threeDimensions = ArrayFactory.Create<int>(2, 3, 4);

            Assert.Equal(2, twoDimensions.Length);
            Assert.All(twoDimensions, row => Assert.Equal(3, row.Length));
            Assert.Equal(2, threeDimensions.Length);
            Assert.All(threeDimensions, plane => Assert.All(plane, row => Assert.Equal(4, row.Length)));
        }

        [Fact]
        public void ComparerHoldsWithinItsThresholdOnly()
        {
            // 1.0 and 1.05 differ by 0.05, inside 0.1. The next pair differs by 0.2, outside it.
            Assert.True(Comparer.Compare(1.0, 1.05, 0.1));
            Assert.False(Comparer.Compare(1.0, 1.2, 0.1));
        }

        [Fact]
        public void IterateWalksTheRangeAgainAfterReset()
        {
            IEnumerator<int> iterator = Iterate.Over(0, 4, 2).GetEnumerator();
            var first = new List<int>();
            while (iterator.MoveNext())
            {
                first.Add(iterator.Current);
            }
            // Reset must rewind to the start so that the second pass matches the first.
            iterator.Reset();
            var second = new List<int>();
            while (iterator.MoveNext())
            {
                second.Add(iterator.Current);
            }

            Assert.Equal(new[] { 0, 2, 4 }, first);
            Assert.Equal(first, second);
        }
    }
}
