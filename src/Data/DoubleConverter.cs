using System;
using System.Numerics;

namespace ZenveTo.Utilities.Core.Data
{
    public static class DoubleConverter
    {
        /// <summary>
        /// Writes the full decimal expansion of the binary value with no rounding. Every finite
        /// double is a fraction over a power of two, so the digits always end.
        /// </summary>
        public static string ToExactString(double d)
        {
            if (double.IsNaN(d))
            {
                return "NaN";
            }
            if (double.IsInfinity(d))
            {
                return d > 0 ? "Infinity" : "-Infinity";
            }

            long bits = BitConverter.DoubleToInt64Bits(d);
            string sign = bits < 0 ? "-" : "";
            int exponent = (int)((bits >> 52) & 0x7FF);
            long mantissa = bits & 0xFFFFFFFFFFFFFL;

            // A subnormal has no implicit leading bit and the exponent of the smallest normal
            if (exponent == 0)
            {
                exponent = 1;
            }
            else
            {
                mantissa |= 1L << 52;
            }
            // Both zeros reach this point, so negative zero also prints as "0" without its sign.
            if (mantissa == 0)
            {
                return "0";
            }

            // The value is mantissa * 2^exponent; an odd mantissa leaves no trailing zeros
            exponent -= 1075;
            while (exponent < 0 && (mantissa & 1) == 0)
            {
                mantissa >>= 1;
                exponent++;
            }
            if (exponent >= 0)
            {
                return sign + (new BigInteger(mantissa) << exponent).ToString();
            }

            // mantissa / 2^n equals mantissa * 5^n / 10^n: the digits of mantissa * 5^n, n of them after the point
            int places = -exponent;
            // Padding supplies the leading zero below one. For 2.5, the mantissa is 5 with 1
            // place, giving "25" and then "2.5". For 0.5, it is 1 with 1 place, giving "05" and
            // then "0.5".
            string digits = (mantissa * BigInteger.Pow(5, places)).ToString().PadLeft(places + 1, '0');
            return String.Format("{0}{1}.{2}", sign, digits.Substring(0, digits.Length - places), digits.Substring(digits.Length - places));
        }
    }
}
