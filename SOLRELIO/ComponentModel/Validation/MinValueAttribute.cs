using System;
using System.ComponentModel.DataAnnotations;
using SOLRELIO.Properties;

namespace SOLRELIO.ComponentModel.Validation
{
    /// <summary>
    /// Specifies the minimum value for a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public class MinValueAttribute : ValidationAttribute
    {
        /// <summary>
        /// Gets the minimum allowed value.
        /// </summary>
        public object Minimum { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MinValueAttribute"/> class.
        /// </summary>
        /// <param name="minimum">the minimum value</param>
        public MinValueAttribute(double minimum)
            : base(Resources.MinValueError)
        {
            // Minimum is stored boxed and compared as a double.
            this.Minimum = minimum;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MinValueAttribute"/> class.
        /// </summary>
        /// <param name="minimum">the minimum value</param>
        public MinValueAttribute(int minimum)
            : base(Resources.MinValueError)
        {
            this.Minimum = minimum;
        }

        public override bool IsValid(object value)
        {
            if (value == null)
            {
                return true;
            }

            // Reference types such as strings fail rather than convert, so "5" is invalid, while
            // null passes above.
            ValueType number = value as ValueType;
            // The comparison is inclusive: with MinValue(0), 0 passes and -0.5 fails. A value type
            // that is not IConvertible throws InvalidCastException.
            return (number != null) && (System.Convert.ToDouble(number) >= System.Convert.ToDouble(this.Minimum));
        }

        public override string FormatErrorMessage(string name)
        {
            // ErrorMessageString receives {0} = field name and {1} = minimum.
            return string.Format(this.ErrorMessageString, name, this.Minimum);
        }
    }
}
