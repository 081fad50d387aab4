using System;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Security;
using SOLRELIO.Properties;

namespace SOLRELIO.ComponentModel.Validation
{
    /// <summary>
    /// Validates the existing of the specified file.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter, AllowMultiple = false)]
    public class FileExistsAttribute : ValidationAttribute
    {
        /// <summary>
        /// Gets or sets a value indicating whether to show fieldname.
        /// </summary>
        /// <value><c>true</c> if to show fieldname; otherwise, <c>false</c>.</value>
        private bool _showFieldName;
        /// <summary>
        /// Gets or sets the file name value.
        /// </summary>
        private string _value;

        public FileExistsAttribute(bool showFieldname = false)
            : base(() => Resources.FileNotFound)
        {
            _showFieldName = showFieldname;
        }

        public override bool IsValid(object value)
        {
            // The last tested value is kept on the attribute instance so FormatErrorMessage can
            // show that path.
            _value = value as string;
            // Null and empty are valid. File.Exists returns false rather than throwing for
            // directories, malformed paths and denied access.
            return string.IsNullOrEmpty(_value) || File.Exists(_value);
        }

        public override string FormatErrorMessage(string name)
        {
            // The path, not the field name, fills the message's {0} placeholder; the field name is
            // only prefixed when requested.
            if (_showFieldName)
                return name + " -> " + base.FormatErrorMessage(_value);

            return base.FormatErrorMessage(_value);
        }
    }
}
