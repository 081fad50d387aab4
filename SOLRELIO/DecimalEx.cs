/*
 * Collects decimal helpers: lenient parsing to null or zero, rounding with halves going away from
 * zero, rounding up by ceiling, and extensions that swap null or zero for a default, or a given
 * value for null. A negative number of decimals in the rounding methods rounds to tens, hundreds
 * and so on.
 */
using System;
using System.Globalization;

namespace SOLRELIO
{
    public static class DecimalEx
    {
        #region ParseOrNull

        public static decimal? ParseOrNull(string s)
        {
            if (string.IsNullOrEmpty(s))
                return null;

            decimal resultInt;
            if (Decimal.TryParse(s, out resultInt))
                return resultInt;

            return null;
        }

        public static decimal? ParseOrNull(string s, NumberStyles style, IFormatProvider provider)
        {
            if (string.IsNullOrEmpty(s))
                return null;

            decimal resultInt;
            if (Decimal.TryParse(s, style, provider, out resultInt))
                return resultInt;

            return null;
        }

        #endregion
        #region ParseOrZero

        /// <summary>
        /// Null, empty, unparsable or out-of-range text all give 0.
        /// </summary>
        public static decimal ParseOrZero(string s)
        {
            decimal resultInt;
            if (Decimal.TryParse(s, out resultInt))
                return resultInt;

            return 0;
        }

        public static decimal ParseOrZero(string s, NumberStyles style, IFormatProvider provider)
        {
            decimal resultInt;
            if (Decimal.TryParse(s, style, provider, out resultInt))
                return resultInt;

            return 0;
        }

        #endregion
        #region StdRound, AtomicValue

        public static decimal? StdRound(decimal? d, int decimales)
        {
            return StdRound(d, decimales, null);
        }

        /// <summary>
        /// A null input returns defaultValue as is, without rounding it.
        /// </summary>
        public static decimal? StdRound(decimal? d, int decimales, decimal? defaultValue)
        {
            if (!d.HasValue)
                return defaultValue;

            return StdRound(d.Value, decimales);
        }

        public static decimal StdRound(decimal d, int decimales)
        {
            // With two decimals 2.345 gives 2.35 and -2.345 gives -2.35, since halves move away
            // from zero rather than to the even digit.
            if (decimales >= 0)
                return decimal.Round(d, decimales, MidpointRounding.AwayFromZero);

            // Negative decimales round to a power of ten: 1250 with -2 gives fact 100, 12.5 rounds
            // away from zero to 13, result 1300.
            decimal fact = (decimal)((int)(Math.Pow(10, (-decimales))));
            return decimal.Round(d/fact, 0, MidpointRounding.AwayFromZero)*fact;
        }

        public static decimal? RoundSup(decimal? d, int decimales)
        {
            if (!d.HasValue)
                return null;

            return RoundSup(d.Value, decimales);
        }

        public static decimal RoundSup(decimal d, int decimales)
        {
            // Ceiling always moves toward positive infinity: 1.231 with 2 decimals scales to
            // 123.1, ceils to 124 and gives 1.24, while -1.239 gives -1.23. With -2, 1201 becomes
            // 12.01, then 13, then 1300.
            decimal fact = (decimal)((int)(Math.Pow(10, Math.Abs(decimales))));
            if (decimales >= 0)
                return decimal.Ceiling(d*fact)/fact;

            return decimal.Ceiling(d/fact)*fact;
        }

        public static decimal AtomicValue(int decimales)
        {
            // Gives the smallest step for that many decimals, such as 0.01 for 2.
            return 1/(decimal)(Math.Pow(10, decimales));
        }

        #endregion

        #region NullIf, NullOrZeroAsOne, NullOrZeroAs
        
        public static decimal NullOrZeroAsOne(this decimal? d)
        {
            return NullOrZeroAs(d, 1);
        }

        public static decimal NullOrZeroAsOne(this decimal d)
        {
            return NullOrZeroAs(d, 1);
        }

        /// <summary>
        /// GetValueOrDefault turns null into 0, so null and zero both map to defaultValue;
        /// NullOrZeroAsOne uses this to get 1.
        /// </summary>
        public static decimal NullOrZeroAs(this decimal? d, decimal defaultValue)
        {
            return NullOrZeroAs(d.GetValueOrDefault(), defaultValue);
        }

        public static decimal NullOrZeroAs(this decimal d, decimal defaultValue)
        {
            if (d == 0)
                return defaultValue;

            return d;
        }

        public static decimal? NullIf(this decimal? d, decimal checkValue)
        {
            if (!d.HasValue)
                return null;

            return NullIf(d.Value, checkValue);
        }

        /// <summary>
        /// Returns null when the value equals checkValue, such as 0 with checkValue 0; in the
        /// nullable overload a null input stays null.
        /// </summary>
        public static decimal? NullIf(this decimal d, decimal checkValue)
        {
            if (d != checkValue)
                return d;

            return null;
        }

        #endregion
    }
}
