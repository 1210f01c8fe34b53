/*
 * Tests whether two doubles lie strictly closer than a threshold, so Compare(1, 1.5, 0.5) is
 * false.
 */
using System;

namespace ZenveTo.Utilities.Core.Data
{
    public static class Comparer
    {
        public static bool Compare(double a, double b, double threshold)
        {
            return Math.Abs(a - b) < threshold;
        }
    }
}
