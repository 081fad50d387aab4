using System;
namespace SOLRELIO
{
    // <summary>This class provides rounding methods using decimal
    // arithmetic.</summary>
    public static class MathHelper
    {
        /// <summary>
        /// Entry n holds 10 to the power n. The range check limits the index -decimales to 1
        /// through 8, so every lookup falls inside this table.
        /// </summary>
        private static uint[] Powers10 =
            new uint[] { 1, 10, 100, 1000, 10000, 100000, 1000000, 10000000, 100000000 };

        // <summary>
        // Round a nullable value to the given number of decimal places
        // using Decimal.Round and MidpointRounding.AwayFromZero.
        // </summary>
        // <param name="number">The number to round.</param>
        // <param name="decimales">The number of decimal places
        // to round to.</param>
        // <returns>The rounded value, or null if no input number was provided.
        // </returns>
        // <exception cref="ArgumentOutOfRangeException">decimales is less
        // than -8 or more than 8.</exception>
        public static decimal? Round(decimal? number, int decimales)
        {
            if (!number.HasValue)
            {
                // A missing amount stays missing and is never rounded.
                return null;
            }

            return Round(number.Value, decimales);
        }

        // <summary>
        // Round a decimal to the given number of decimal places
        // using Decimal.Round and MidpointRounding.AwayFromZero.
        // </summary>
        // <param name="number">The number to round.</param>
        // <param name="decimales">The number of decimal places
        // to round to.</param>
        // <returns>The rounded value.</returns>
        // <exception cref="ArgumentOutOfRangeException">decimales is less
        // than -8 or more than 8.</exception>
        public static decimal Round(decimal number, int decimales)
        {
            // This check must run before the table lookup, so that precision below -8 never
            // indexes past the table.
            if (decimales < -8 || decimales > 8)
            {
                throw new ArgumentOutOfRangeException(
                    "decimales",
                    "Le nombre ne peut être arrondi qu'avec une précision " +
                    "comprise entre -8 et +8 chiffres.");
            }

            if (decimales < 0)
            {
                decimal factor = Powers10[-decimales];
                // Negative precision rounds to tens, hundreds and so on by scaling down, rounding
                // to a whole number and scaling back. For example, 1250 at -2 becomes 12.5, then
                // 13, then 1300; -1234 at -2 becomes -12.34, then -12, then -1200.
                return Decimal.Round(number / factor, 0, MidpointRounding.AwayFromZero) * factor;
            }

            return Decimal.Round(number, decimales, MidpointRounding.AwayFromZero);
        }
    }
}
