/*
 * Makes a member required only while another property of the same object equals a given value.
 * IsValid reads that other property by reflection from the validation context and passes when its
 * value differs. Otherwise it rejects null, blank strings and the type's default value, so 0 or
 * false also count as missing.
 */
using System;
using System.ComponentModel.DataAnnotations;
using SOLRELIO.Properties;
using System.Reflection;

namespace SOLRELIO.ComponentModel.Validation
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public class RequiredIfAttribute : ValidationAttribute
    {
        /// <summary>
        /// Gets or sets the name of the other property.
        /// </summary>
        public string OtherProperty
        {
            get;
            private set;
        }

        /// <summary>
        /// Gets or sets the other property assert value.
        /// </summary>
        public object OtherPropertyAssertValue
        {
            get;
            private set;
        }

        public RequiredIfAttribute(string otherProperty, object value)
            : base(Resources.TheFieldIsRequired)
        {
            if (otherProperty == null) throw new ArgumentNullException("otherProperty");

            this.OtherProperty = otherProperty;
            this.OtherPropertyAssertValue = value;
        }
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // GetProperty with only a name looks up public properties. An unknown or misspelled
            // name gives an error result rather than an exception.
            PropertyInfo otherProp = validationContext.ObjectType.GetProperty(this.OtherProperty);
            if (otherProp == null)
                return new ValidationResult(String.Format(Resources.UnknownProperty, this.OtherProperty));

            object otherValue = otherProp.GetValue(validationContext.ObjectInstance, null);
            // object.Equals compares boxed values by type as well as value, so an assert value of
            // 1 (an int) does not match a long property holding 1.
            if (!object.Equals(otherValue, this.OtherPropertyAssertValue))
                return null;

            if (value == null)
                return new ValidationResult(this.FormatMessage(validationContext));

            if (value is string && string.IsNullOrWhiteSpace((string)value))
                return new ValidationResult(this.FormatMessage(validationContext));

            // For a value type, Activator.CreateInstance gives its default, for example 0 for int,
            // so a required int holding 0 fails. For reference types the default is null, which
            // the check above has already handled.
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
