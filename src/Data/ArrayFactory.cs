/*
 * Builds jagged two- and three-level arrays with every row already allocated, so any element can
 * be indexed at once; the three-level form fills each outer slot by calling the two-level form.
 */
namespace ZenveTo.Utilities.Core.Data
{
    public static class ArrayFactory
    {
        public static T[][][] Create<T>(int I, int J, int K)
        {
            T[][][] newArray = new T[I][][];
            for (int i = 0; i < I; i++)
            {
                newArray[i] = Create<T>(J, K);
            }
            return newArray;
        }

        public static T[][] Create<T>(int I, int J)
        {
            T[][] newArray = new T[I][];
            for (int i = 0; i < I; i++)
            {
                // Each row is a separate array of default(T) values, so Create<int>(2, 3) gives
                // two distinct rows of three zeros.
                newArray[i] = new T[J];
            }
            return newArray;
        }
    }
}
