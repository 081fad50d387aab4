using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text;
using SOLRELIO.Properties;

namespace SOLRELIO.ComponentModel.Validation
{
    /// <summary>
    /// Defines Object validator class.
    /// </summary>
    public static class ObjectValidator
    {
        /// <summary>
        /// Validates the object and tells whether the validation is successful.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <param name="errorText">The error text.</param>
        /// <returns>True if valid; otherwise, False.</returns>
        public static bool TryValidateObject(object instance, out string errorText, bool validateAllProperties)
        {
            // The out parameter must be assigned before the throw; it stays empty when validation
            // succeeds.
            errorText = string.Empty;
            if (instance == null) throw new ArgumentNullException("instance");

            List<ValidationResult> results = new List<ValidationResult>();
            ValidationContext ctx = new ValidationContext(instance, null, null);
            // With validateAllProperties false only Required attributes are checked. Object-level
            // validation runs only after property attributes pass.
            var val = Validator.TryValidateObject(instance, ctx, results,validateAllProperties);
            if (!val)
            {
                // The text is the header resource followed by one line per error message.
                StringBuilder builder = new StringBuilder(Resources.ElementContainsErrors).AppendLine();
                foreach (var error in results)
                {
                    builder.AppendLine(error.ErrorMessage);
                }
                errorText = builder.ToString();
            }
            return val;
        }
    }
}
