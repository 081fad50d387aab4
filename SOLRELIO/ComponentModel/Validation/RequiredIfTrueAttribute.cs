/*
 * Makes a member required only while another property of the same object is true. The other
 * property is read by reflection, and any value that is not a bool, null included, counts as
 * false. While the member is required, null, blank strings and the value type's default such as 0
 * are rejected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SOLRELIO.Properties;
using System.Reflection;

namespace SOLRELIO.ComponentModel.Validation
{
    /// <summary>
    /// Defines a requiredif true attribute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public class RequiredIfTrueAttribute : ValidationAttribute
    {
        /// <summary>
        /// Gets or sets the name of the other property.
        /// </summary>
        public string OtherProperty
        {
            get;
            private set;
        }

        public RequiredIfTrueAttribute(string otherProperty)
            : base(Resources.TheFieldIsRequired)
        {
            if (otherProperty == null) throw new ArgumentNullException("otherProperty");

            this.OtherProperty = otherProperty;
        }
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            PropertyInfo otherProp = validationContext.ObjectType.GetProperty(this.OtherProperty);
            if (otherProp == null)
                return new ValidationResult(String.Format(Resources.UnknownProperty, this.OtherProperty));

            // The as-cast gives null for a value that is not a bool, and GetValueOrDefault turns
            // null into false, so a bool? property holding null switches the rule off.
            bool otherValue = (otherProp.GetValue(validationContext.ObjectInstance, null) as bool?).GetValueOrDefault();
            if (!otherValue)
                return null;

            if (value == null)
                return new ValidationResult(this.FormatMessage(validationContext));

            // IsNullOrWhiteSpace makes "   " count as missing, not only the empty string.
            if (value is string && string.IsNullOrWhiteSpace((string)value))
                return new ValidationResult(this.FormatMessage(validationContext));

            // The value is compared with the boxed default of its own type, so for a DateTime the
            // default is DateTime.MinValue and an unset date fails.
            if (object.Equals(value, this.GetDefaultValue(value.GetType())))
                return new ValidationResult(this.FormatMessage(validationContext));

            return null;
        }

        private string FormatMessage(ValidationContext validationContext)
        {
            if (validationContext != null)
                return FormatErrorMessage(validationContext.DisplayName);
            return Resources.EmailInvalid;
        }

        private object GetDefaultValue(Type type)
        {
            if (type.IsValueType)
                return Activator.CreateInstance(type);
            return null;
        }
    }
}
