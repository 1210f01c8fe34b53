/*
 * Adapts two delegates into an IEqualityComparer so equality and hashing can be supplied inline;
 * each interface method forwards its arguments to the matching stored delegate.
 */
using System;
using System.Collections.Generic;

namespace ZenveTo.Utilities.Core.Comparisons
{
    public class SimpleEqualityComparer<T> : IEqualityComparer<T>
    {
        private readonly Func<T, T, bool> comparer;
        private readonly Func<T, int> hashCode;

        /// <summary>
        /// The two delegates must agree: items the first calls equal need the same hash code, or
        /// Dictionary and HashSet will miss matches.
        /// </summary>
        public SimpleEqualityComparer(Func<T, T, bool> comparer, Func<T, int> hashCode)
        {
            this.comparer = comparer;
            this.hashCode = hashCode;
        }

        public bool Equals(T x, T y)
        {
            return comparer.Invoke(x, y);
        }

        public int GetHashCode(T obj)
        {
            return hashCode.Invoke(obj);
        }
    }
}
