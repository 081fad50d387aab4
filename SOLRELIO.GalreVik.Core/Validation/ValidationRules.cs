/*
 * Property validation rules as attributes. Each rule's Validate takes the raw property value and
 * returns either the shared Valid result or a ValidationResult carrying a French message.
 * StringLength and Iban let null through, so an empty value fails only under Required. Iban
 * applies the modulo 97 checksum after the pattern test.
 */
using System;
using System.Numerics;
using System.Text.RegularExpressions;

namespace SOLRELIO.GalreVik.Core.Validation
{
    /// <summary>
    /// Result of one rule: valid, or the French text of the error.
    /// </summary>
    public class ValidationResult
    {
        /// <summary>
        /// Shared result with a null ErrorText, so IsValid is true; rules return it instead of
        /// allocating.
        /// </summary>
        public static readonly ValidationResult Valid = new ValidationResult(null);

        public ValidationResult(string errorText)
        {
            ErrorText = errorText;
        }

        /// <summary>
        /// Both null and empty texts count as valid.
        /// </summary>
        public bool IsValid { get { return string.IsNullOrEmpty(ErrorText); } }

        public string ErrorText { get; private set; }
    }

    /// <summary>
    /// A rule placed on a property; <see cref="Bitem"/> validates each property through its rules.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
    public abstract class ValidationRuleAttribute : Attribute
    {
        public ValidationRuleAttribute GetRule()
        {
            return this;
        }

        public abstract ValidationResult Validate(object value);
    }

    public class RequiredAttribute : ValidationRuleAttribute
    {
        public override ValidationResult Validate(object value)
        {
            // Whitespace-only strings count as missing; non-string values fail only when null, so
            // 0 or false pass.
            if (value == null || (value is string && string.IsNullOrWhiteSpace((string)value)))
                return new ValidationResult("La valeur est obligatoire.");
            return ValidationResult.Valid;
        }
    }

    public class StringLengthAttribute : ValidationRuleAttribute
    {
        public int MaxLength { get; set; }

        public override ValidationResult Validate(object value)
        {
            var text = value as string;
            // Non-string values always pass. Example: with MaxLength 15, a 16-character text
            // yields a message naming 15 and 16.
            if (text != null && text.Length > MaxLength)
                return new ValidationResult(string.Format("La longueur maximale est de {0} caractères ({1} saisis).", MaxLength, text.Length));
            return ValidationResult.Valid;
        }
    }

    /// <summary>An e-mail address, by the rule of 004's EmailAttribute.</summary>
    public class EmailAttribute : ValidationRuleAttribute
    {
        /// <summary>
        /// One static instance of the library rule serves every property carrying this attribute.
        /// </summary>
        static readonly SOLRELIO.ComponentModel.Validation.EmailAttribute _email = new SOLRELIO.ComponentModel.Validation.EmailAttribute();

        public override ValidationResult Validate(object value)
        {
            var text = value as string;
            if (!_email.IsValid(text))
                return new ValidationResult(string.Format("L'adresse e-mail « {0} » n'est pas valide.", text));
            return ValidationResult.Valid;
        }
    }

    /// <summary>
    /// An IBAN: two letters, two check digits, then up to 30 letters or digits, checked modulo 97.
    /// </summary>
    public class IbanAttribute : ValidationRuleAttribute
    {
        public override ValidationResult Validate(object value)
        {
            var text = value as string;
            // Empty passes here; mandatory IBANs need Required as well.
            if (string.IsNullOrEmpty(text))
                return ValidationResult.Valid;

            // Spaces are removed and letters uppercased, so "be68 5390 0754 7034" is tested as
            // "BE68539007547034".
            var iban = text.Replace(" ", string.Empty).ToUpperInvariant();
            if (Regex.IsMatch(iban, "^[A-Z]{2}[0-9]{2}[A-Z0-9]{1,30}$"))
            {
                var digits = new System.Text.StringBuilder();
                // Moves the country code and check digits to the end and turns each letter into
                // its number A=10 … Z=35, so BE becomes 1114.
                foreach (char c in iban.Substring(4) + iban.Substring(0, 4))
                    digits.Append(char.IsDigit(c) ? c.ToString() : (c - 'A' + 10).ToString());
                // Up to 34 characters expand past the 64-bit range, hence BigInteger; a valid IBAN
                // leaves remainder 1, as ...7034 does and ...7035 does not.
                if (BigInteger.Parse(digits.ToString()) % 97 == 1)
                    return ValidationResult.Valid;
            }
            // A pattern mismatch and a failed checksum give the same message, quoting the text as
            // typed.
            return new ValidationResult(string.Format("Le numéro IBAN « {0} » n'est pas valide.", text));
        }
    }
}
