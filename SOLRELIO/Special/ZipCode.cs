/*
 * Holds a country part and a postal code part, each trimmed and never null when read. The
 * two-string constructor takes the parts directly. The single-string one splits a combined value
 * on a dash, then on spaces, then before the first digit. Equality compares both parts, and
 * ToString joins them with a separator, a dash by default.
 */
namespace SOLRELIO.Special
{
    ///<summary>
    ///Code postal (lu par le lecteur optique)
    ///</summary>
    public struct ZipCode
    {
        private string _codePays;
        private string _codePostal;
        public static readonly ZipCode Empty = new ZipCode(string.Empty, string.Empty);

        public string CodePays
        {
            // The getters also map null to empty because default(ZipCode) skips the setters and
            // leaves both fields null.
            get { return _codePays ?? string.Empty; }
            private set { _codePays = value ?? string.Empty; }
        }

        public string CodePostal
        {
            get { return _codePostal ?? string.Empty; }
            private set { _codePostal = value ?? string.Empty; }
        }

        public ZipCode(string codePays, string codePostal) : this()
        {
            CodePays = (codePays ?? string.Empty).Trim();
            CodePostal = (codePostal ?? string.Empty).Trim();
        }

        public ZipCode(string fullZip) : this()
        {
            CodePostal = string.Empty;
            CodePays = string.Empty;

            if (string.IsNullOrEmpty(fullZip))
                return;

            #region Decoupage

            // Séparateur tiret
            string[] segments = fullZip.Split(new []{'-'});
            // Only the first two segments are kept, so "F-75001-X" gives "F" and "75001"; a
            // leading dash as in "-75001" gives an empty country part.
            if (segments.Length >= 2)
            {
                CodePays = segments[0].Trim();
                CodePostal = segments[1].Trim();
                return;
            }

            // Séparateur blanc
            segments = fullZip.Split(new char[] {' '}, System.StringSplitOptions.RemoveEmptyEntries);
            if (segments.Length >= 2)
            {
                CodePays = segments[0].Trim();
                CodePostal = segments[1].Trim();
                return;
            }

            // Détecte quand n'y a ni tiret ni blanc
            int posOfFirst = -1;
            for (int i = 0; i < fullZip.Length; i++)
            {
                if (char.IsDigit(fullZip, i))
                {
                    posOfFirst = i;
                    break;
                }
            }
            // Without a dash or space the text splits before its first digit. "F75001" gives "F"
            // and "75001", "75001" gives an empty country, and text with no digit becomes the
            // country part alone.
            if (posOfFirst == -1)
            {
                // Aucun chiffre : uniquement le code pays
                CodePays = fullZip.Trim();
            }
            else
            {
                CodePays = fullZip.Substring(0, posOfFirst).Trim();
                CodePostal = fullZip.Substring(posOfFirst).Trim();
            }

            #endregion
        }

        #region Operators

        public static bool operator ==(ZipCode zip1, ZipCode zip2)
        {
            // Static object.Equals boxes both values and calls the Equals override below.
            return Equals(zip1, zip2);
        }

        public static bool operator !=(ZipCode zip1, ZipCode zip2)
        {
            return !Equals(zip1, zip2);
        }

        #endregion

        #region méthodes

        public override string ToString()
        {
            return ToString("-");
        }

        public string ToString(string separ)
        {
            return CodePays + separ + CodePostal;
        }

        public string ToString(string separ, bool noSeparOnEmpty)
        {
            if (noSeparOnEmpty)
            {
                // When both parts are empty this returns an empty string instead of the bare
                // separator.
                if (string.IsNullOrEmpty(CodePays) && string.IsNullOrEmpty(CodePostal))
                    return string.Empty;
            }
            return CodePays + separ + CodePostal;
        }

        #endregion

        #region Overrider

        public override bool Equals(object obj)
        {
            if (obj is ZipCode)
            {
                var zip = (ZipCode) obj;
                return zip.CodePays == CodePays 
                    && zip.CodePostal == CodePostal;
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Hashes the dash-joined text, so values that Equals accepts always hash alike.
            return ToString().GetHashCode();
        }

        #endregion
    }
}
