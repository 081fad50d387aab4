/*
 * Gives DateTime extension helpers for month boundaries, a Min/Max pair, and lenient parsers that
 * return null or DateTime.MinValue instead of throwing on bad input. The parsers that take only a
 * string use the current culture through DateTime.TryParse. The other overloads pass the given
 * styles and provider straight through.
 */
using System;
using System.Globalization;

namespace SOLRELIO
{
    public static class DateTimeEx
    {
        #region Properties

        public static int LastDayOfMonth(this DateTime value)
        {
            return DateTime.DaysInMonth(value.Year, value.Month);
        }

        public static DateTime StartOfMonth(this DateTime value)
        {
            return new DateTime(value.Year, value.Month, 1);
        }

        /// <summary>
        /// Result is midnight on the last day of the month, like StartOfMonth; the time of day is
        /// dropped and the Kind becomes Unspecified. A value in February of a leap year gives day
        /// 29.
        /// </summary>
        public static DateTime EndOfMonth(this DateTime value)
        {
            int days = DateTime.DaysInMonth(value.Year, value.Month);
            return new DateTime(value.Year, value.Month, days);
        }

        #endregion

        #region Méthodes statiques

        public static DateTime Max(DateTime val1, DateTime val2)
        {
            if (val1 > val2)
                return val1;

            // DateTime comparison ignores Kind, so on a tie val2 is returned whatever its Kind.
            return val2;
        }

        public static DateTime Min(DateTime val1, DateTime val2)
        {
            if (val1 < val2)
                return val1;

            return val2;
        }

        #endregion

        #region ParseNull_Relax

        public static DateTime? ParseNullRelax(string s)
        {
            if (string.IsNullOrEmpty(s))
                return null;

            DateTime resultDateTime;
            if (DateTime.TryParse(s, out resultDateTime))
                return resultDateTime;

            return null;
        }

        public static DateTime? ParseNullRelax(string s, DateTimeStyles styles, IFormatProvider provider)
        {
            if (string.IsNullOrEmpty(s))
                return null;

            DateTime resultDateTime;
            if (DateTime.TryParse(s, provider, styles, out resultDateTime))
                return resultDateTime;

            return null;
        }

        /// <summary>
        /// Null, empty or unparsable input all give DateTime.MinValue, so a caller can't tell a
        /// failure from a parsed MinValue; ParseNullRelax keeps them apart.
        /// </summary>
        public static DateTime ParseRelax(string s)
        {
            DateTime resultDateTime;
            if (DateTime.TryParse(s, out resultDateTime))
                return resultDateTime;

            return DateTime.MinValue;
        }

        public static DateTime ParseRelax(string s, DateTimeStyles styles, IFormatProvider provider)
        {
            DateTime resultDateTime;
            if (DateTime.TryParse(s, provider, styles, out resultDateTime))
                return resultDateTime;

            return DateTime.MinValue;
        }

        #endregion
    }
}
