/*
 * Offers string extensions for substring tests that can ignore case and accents, for null-or-empty
 * defaults, and for stripping diacritics. Contains applies the chosen options to both strings,
 * lowercasing first and then removing accents. ContainsAll requires every given value to match
 * under the same options.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SOLRELIO
{
    public static class StringEx
    {
        #region public static Contains

        public static bool ContainsAll(this string source, params string[] values)
        {
            // All returns true for an empty values array, so with no values the result is true.
            return values.All(x => source.Contains(x, StringCompareOptions.None));
        }

        public static bool ContainsAll(this string source, StringCompareOptions options, params string[] values)
        {
            return values.All(x => source.Contains(x, options));
        }

        public static bool Contains(this string source, string value, StringCompareOptions options)
        {
            string sourceValue = source;
            string targetValue = value;
            // Options are tested as bit flags, so both can be combined. ToLower uses the current
            // culture, and the final string Contains is an ordinal match.
            if ((options & StringCompareOptions.CaseInsensitive) != 0)
            {
                sourceValue = sourceValue.ToLower();
                targetValue = targetValue.ToLower();
            }
            if ((options & StringCompareOptions.AccentInsensitive) != 0)
            {
                sourceValue = sourceValue.NoAccents();
                targetValue = targetValue.NoAccents();
            }
            return sourceValue.Contains(targetValue);
        }

        #endregion

        public static string GetValueOrDefault(this string value)
        {
            return GetValueOrDefault(value, string.Empty);
        }

        public static string GetValueOrDefault(this string value, string defaultValue)
        {
            // Both null and "" fall back to defaultValue.
            if (!String.IsNullOrEmpty(value))
                return value;

            return defaultValue;
        }

        public static string GetNullIfEmpty(this string value)
        {
            if (!String.IsNullOrEmpty(value))
                return value;

            return null;
        }
		
        #region NoAccents

        /// <summary>
        /// Throws ArgumentNullException on null through RemoveDiacritics.
        /// </summary>
        public static string NoAccents(this string value)
        {
            return RemoveDiacritics(value);
        }

        /// <summary>
        /// Prend une chaîne en paramètre et retourne la chaîne
        /// expurgée de tous les signes diacritiques (accents)
        /// </summary>
        /// <param name="value">la chaîne à expurger</param>
        /// <returns>la chaîne expurgée</returns>
        public static string RemoveDiacritics(string value)
        {
            if (value == null)
                throw new ArgumentNullException("value");

            // FormD splits a letter such as é into e plus a combining mark. The loop drops the
            // NonSpacingMark characters, and FormC recomposes the rest, so "Crème" becomes
            // "Creme".
            string normalizedString = value.Normalize(NormalizationForm.FormD);
            int normalizedStringLength = normalizedString.Length;

            var stringBuilder = new StringBuilder();

            for (int i = 0; i < normalizedStringLength; i++)
            {
                if (CharUnicodeInfo.GetUnicodeCategory(normalizedString[i]) != UnicodeCategory.NonSpacingMark)
                    stringBuilder.Append(normalizedString[i]);
            }

            return stringBuilder.ToString().Normalize(NormalizationForm.FormC);
        }

        #endregion

    }
}
