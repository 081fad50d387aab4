/*
 * Wraps Int32.TryParse in two lenient forms. ParseNullRelax returns null for null, empty,
 * unparsable or out-of-range text. ParseRelax returns 0 in the same cases, so a parsed "0" and a
 * failure look alike.
 */
using System;
using System.Globalization;

namespace SOLRELIO
{
    public class Int32Ex
    {
        #region ParseOrNull

        public static int? ParseNullRelax(string s)
        {
            // Empty text returns null before any parsing; "2147483648", above Int32.MaxValue, also
            // gives null because TryParse fails.
            if (string.IsNullOrEmpty(s))
                return null;

            Int32 resultInt;
            if (Int32.TryParse(s, out resultInt))
                return resultInt;

            return null;
        }

        public static int? ParseNullRelax(string s, NumberStyles style, IFormatProvider provider)
        {
            if (string.IsNullOrEmpty(s))
                return null;

            Int32 resultInt;
            if (Int32.TryParse(s, style, provider, out resultInt))
                return resultInt;

            return null;
        }

        #endregion
        #region ParseOrZero

        public static int ParseRelax(string s)
        {
            Int32 resultInt;
            if (Int32.TryParse(s, out resultInt))
                return resultInt;

            return 0;
        }

        public static int ParseRelax(string s, NumberStyles style, IFormatProvider provider)
        {
            Int32 resultInt;
            if (Int32.TryParse(s, style, provider, out resultInt))
                return resultInt;

            return 0;
        }

        #endregion
    }
}
