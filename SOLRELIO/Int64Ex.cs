/*
 * Gives lenient Int64 parsing: ParseNullRelax gives null and ParseRelax gives 0 when the text is
 * null, empty, not a whole number or outside the long range. The overloads with style and provider
 * pass both to Int64.TryParse; the others use integer style and the current culture.
 */
using System;
using System.Globalization;

namespace SOLRELIO
{
    public class Int64Ex
    {
        #region ParseNullRelax

        public static long? ParseNullRelax(string s)
        {
            if (string.IsNullOrEmpty(s))
                return null;

            Int64 resultInt;
            if (Int64.TryParse(s, out resultInt))
                return resultInt;

            return null;
        }

        public static long? ParseNullRelax(string s, NumberStyles style, IFormatProvider provider)
        {
            if (string.IsNullOrEmpty(s))
                return null;

            Int64 resultInt;
            if (Int64.TryParse(s, style, provider, out resultInt))
                return resultInt;

            return null;
        }

        #endregion
        #region ParseRelax

        /// <summary>
        /// A failure and a parsed "0" both return 0.
        /// </summary>
        public static long ParseRelax(string s)
        {
            Int64 resultInt;
            if (Int64.TryParse(s, out resultInt))
                return resultInt;

            return 0;
        }

        public static long ParseRelax(string s, NumberStyles style, IFormatProvider provider)
        {
            Int64 resultInt;
            if (Int64.TryParse(s, style, provider, out resultInt))
                return resultInt;

            return 0;
        }

        #endregion
    }
}
