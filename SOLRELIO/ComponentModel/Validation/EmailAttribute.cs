/*
 * Validates a string member as an email address with a regular expression. Null and empty strings
 * count as valid, so requiring a value is left to other attributes.
 */
using System;
using System.Text.RegularExpressions;
using SOLRELIO.Properties;

namespace SOLRELIO.ComponentModel.Validation
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public class EmailAttribute : System.ComponentModel.DataAnnotations.ValidationAttribute
    {
        readonly Regex regex = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*", RegexOptions.Compiled);

        public EmailAttribute() : base(Resources.EmailInvalid) { }

        public override bool IsValid(object value)
        {
            string input = (string)value;
            if (string.IsNullOrEmpty(input))
                return true;

            var match = regex.Match(input);
            return match.Success && match.Index == 0 && match.Length == input.Length;
        }
    }
}
