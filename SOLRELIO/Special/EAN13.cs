/*
 * Represents a 13-digit EAN barcode as a 2-digit country part, a 10-digit data part and a check
 * digit, plus a string of glyph characters built from the digits. A value is built from a full
 * code, which must pass IsValidEAN13 or the constructor throws, or from country and data, where
 * the check digit is computed. GetNext increments the data part to make the following code.
 * Equality and hashing use the full code, while the ordering operators compare only country and
 * data.
 */
using System;
using System.Text;

namespace SOLRELIO.Special
{
    /// <summary>
    /// CodeBarre EAN13
    /// </summary>
    public struct EAN13
    {
        #region Declarations

        /// <summary>
        /// The getters turn null fields into empty strings, so Empty and default(EAN13) both have
        /// an empty Codebar and compare equal.
        /// </summary>
        public static EAN13 Empty { get { return _empty; } }

        private string _country;
        private string _data;
        private string _checkDigit;
        private string _glyphs;

        // ReSharper disable ConvertToConstant.Local
        private static EAN13 _empty = new EAN13(null);
        // ReSharper restore ConvertToConstant.Local

        #endregion

        #region Factory methods & constructeur

        public EAN13(string codebar) : this()
        {
            // Null or empty gives the same blank state as Empty instead of throwing.
            if (string.IsNullOrEmpty(codebar))
                ClearData();
            else
            {
                if (!IsValidEAN13(codebar))
                    throw new ArgumentException(string.Format("'{0}' is not a valid EAN 13", codebar));

                Country = CountryOf(codebar);
                Data = DataOf(codebar);
                CheckDigit = CheckDigitOf(codebar);
                // Glyphs is composed last because ComposeGlyphs reads the full Codebar built from
                // the three parts set above.
                Glyphs = ComposeGlyphs(Codebar);
            }
        }

        public EAN13(string country, string data) : this()
        {
            // Only the lengths are checked here, not the digits; the check digit comes from the 12
            // characters of country plus data.
            if (string.IsNullOrEmpty(country) || country.Length != 2)
                throw new ArgumentException("Country must be a string of 2 characters");
            if (string.IsNullOrEmpty(data) || data.Length != 10)
                throw new ArgumentException("Data must be a string of 10 characters");

            Country = country;
            Data = data;
            CheckDigit = ComputeCheckDigit(CountryData);
            Glyphs = ComposeGlyphs(Codebar);
        }


        #endregion

        #region Properties publiques

        public string Country
        {
            get { return _country ?? string.Empty; }
            private set { _country = value; }
        }

        public string Data
        {
            get { return _data ?? string.Empty; }
            private set { _data = value; }
        }

        public string CheckDigit
        {
            get { return _checkDigit ?? string.Empty; }
            private set { _checkDigit = value; }
        }

        public string Glyphs
        {
            get { return _glyphs ?? string.Empty; }
            private set { _glyphs = value; }
        }

        public string CountryData
        {
            get { return Country + Data; }
        }

        public string Codebar
        {
            get { return Country + Data + CheckDigit; }
        }

        public string NextData
        {
            get { return GetNextData(); }
        }

        public string NextCountryData
        {
            get { return Country + NextData; }
        }

        public bool IsValid { get; set; }

        #endregion

        #region Methodes statiques

        /// <summary>
        /// Validates before constructing, so the constructor's ArgumentException is never reached;
        /// on failure result is Empty and false is returned.
        /// </summary>
        public static bool TryParse(string text, out EAN13 result)
        {
            if (IsValidEAN13(text))
            {
                result = new EAN13(text);
                return true;
            }

            result = EAN13.Empty;
            return false;
        }

        public static bool IsValidEAN13(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;

            if (text.Length != 13)
                return false;

            foreach (char c in text)
                if (c < '0' || c > '9')
                    return false;

            // The last character must equal the check digit computed from the first twelve.
            return ComputeCheckDigit(text) == CheckDigitOf(text);
        }
        #endregion

        #region méthodes normales

        public bool IsEmpty()
        {
            return String.IsNullOrEmpty(Codebar);
        }

        public EAN13 GetNext()
        {
            return new EAN13(Country, NextData);
        }
        #endregion

        #region Opérateurs

        public static bool operator ==(EAN13 e1, EAN13 e2)
        {
            // Static object.Equals boxes both values and ends in the Equals override, so two codes
            // are equal when their Codebar strings match.
            return Equals(e1, e2);
        }

        public static bool operator !=(EAN13 e1, EAN13 e2)
        {
            return !Equals(e1, e2);
        }

        public static bool operator >(EAN13 e1, EAN13 e2)
        {
            // Ordering compares CountryData strings with String.CompareTo and ignores the check
            // digit, while == compares the whole Codebar.
            return e1.CountryData.CompareTo(e2.CountryData) > 0;
        }

        public static bool operator >=(EAN13 e1, EAN13 e2)
        {
            return e1.CountryData.CompareTo(e2.CountryData) >= 0;
        }

        public static bool operator <(EAN13 e1, EAN13 e2)
        {
            return e1.CountryData.CompareTo(e2.CountryData) < 0;
        }

        public static bool operator <=(EAN13 e1, EAN13 e2)
        {
            return e1.CountryData.CompareTo(e2.CountryData) <= 0;
        }

        #endregion

        #region Overridings

        public override string ToString()
        {
            return Codebar;
        }

        public override bool Equals(object obj)
        {
            if (obj is EAN13)
            {
                var e13 = (EAN13) obj;
                return e13.Codebar == Codebar;
            }

            return false;
        }

        public override int GetHashCode()
        {
            return Codebar.GetHashCode();
        }

        #endregion

        #region Private Helpers

        // Private methods

        private void ClearData()
        {
            Country = string.Empty;
            Data = string.Empty;
            CheckDigit = string.Empty;
            Glyphs = string.Empty;
        }

        private string GetNextData()
        {
            // Data is parsed as a number, incremented and padded back to 10 digits: "0000000099"
            // becomes "0000000100". "9999999999" has no successor and throws OverflowException,
            // and an empty Data, as in Empty, makes long.Parse throw a FormatException.
            var code = long.Parse(Data);
            code += 1;
            if (code > 9999999999)
                throw new OverflowException("Codebar data value Overflow");

            return string.Format("{0:0000000000}", code);
        }

        private static string ComputeCheckDigit(string text)
        {
            if (text == null)
                return string.Empty;

            // Text shorter than 12 gives an empty string; only the first 12 characters are read,
            // so IsValidEAN13 can pass a whole 13-digit code.
            if (text.Length < 12)
                return string.Empty;

            int evenSum = 0;
            for (int i = 0; i < 12; i += 2)
            {
                evenSum += DigitOf(text, i);
            }

            int oddSum = 0;
            for (int i = 1; i < 12; i += 2)
            {
                oddSum += DigitOf(text, i);
            }
            // Even indices count once and odd indices three times. For 400638133393 the even sum
            // is 20 and the odd sum 23, so 20 + 69 = 89, 89 % 10 = 9, and the check digit is 10 -
            // 9 = 1. A weighted sum ending in 0 gives 10, which becomes "0".
            int checkDigit = 10 - ((evenSum + oddSum*3) % 10);
            if (checkDigit != 10) return checkDigit.ToString();
            return "0";
        }

        private static string ComposeGlyphs(string text)
        {
            // Const
            #region Init SymbolTables

            const byte A = 0x00; // 0000000
            const byte B = 0x0B; // 0001011
            const byte C = 0x0D; // 0001101
            const byte D = 0x0E; // 0001110
            const byte E = 0x13; // 0010011
            const byte F = 0x19; // 0011001
            const byte G = 0x1C; // 0011100
            const byte H = 0x15; // 0010101
            const byte I = 0x16; // 0010110
            const byte J = 0x1A; // 0011010

            var leftOddTable = new byte[] { A, B, C, D, E, F, G, H, I, J };

            #endregion

            if (string.IsNullOrEmpty(text))
                return string.Empty;

            if (text.Length < 13)
                return string.Empty;

            var sb = new StringBuilder();

            int countryDigit = DigitOf(text, 0);
            // The first digit selects a table entry whose five low bits, read from 0x10 down to
            // 0x01, choose the character set for digits 2 to 6 below.
            byte digitLeftSymbol = leftOddTable[countryDigit];

            // leading spaces
            sb.Append(GlypChar('!', countryDigit));

            // trailing spaces
            sb.Append(GlypChar('`', text, 1));

            int countryMask = 0x10;
            for (int digit = 2; digit <= 6; digit++)
            {
                // A set bit takes the character from '@' plus the digit, a clear bit from '0' plus
                // the digit.
                sb.Append(GlypChar((digitLeftSymbol & countryMask) == 0 ? '0' : '@', text, digit));
                countryMask >>= 1;
            }

            // The fixed '|' separates the first group of digits from the last six, which use 'P'
            // for digits 7 to 11 and 'p' for the check digit at index 12.
            sb.Append('|');

            for (int digit = 7; digit <= 11; digit++)
            {
                sb.Append(GlypChar('P', text, digit));
            }

            sb.Append(GlypChar('p', text, 12));

            return sb.ToString();
        }

        private static string CountryOf(string text)
        {
            return text.Substring(0, 2);
        }

        private static string DataOf(string text)
        {
            return text.Substring(2, 10);
        }

        private static string CheckDigitOf(string text)
        {
            return text.Substring(12, 1);
        }

        #region Private Type helpers

        private static char GlypChar(char tableStart, int digit)
        {
            unchecked // On permet l'overflow
            {
                // The digit is added to the character code of tableStart, so '0' with digit 7
                // gives '7' and '@' with digit 7 gives 'G'.
                return (char)(tableStart + digit);
            }
        }

        private static char GlypChar(char tableStart, string text, int index)
        {
            unchecked // On permet l'overflow
            {
                return (char)(tableStart + DigitOf(text, index));
            }
        }

        private static int DigitOf(string text, int index)
        {
            // Subtracting '0' turns '7' into 7; callers expect ASCII digits at these indices.
            return text[index] - '0';
        }

        #endregion

        #endregion
    }
}
