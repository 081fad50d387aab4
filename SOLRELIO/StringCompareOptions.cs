using System;

namespace SOLRELIO
{
    #region String compare options enum
    /// <summary>
    /// Defines how to compare two strings.
    /// </summary>
    [Flags]
    public enum StringCompareOptions
    {
        /// <summary>
        /// These are flags that combine: CaseInsensitive | AccentInsensitive is 3. None must stay 0
        /// to mean that no option is set.
        /// </summary>
        None = 0,

        /// <summary>
        /// Case insensitive comparison.
        /// </summary>
        CaseInsensitive = 1,

        /// <summary>
        /// AccentInsensitive comparison.
        /// </summary>
        AccentInsensitive = 2
    }
    #endregion
}
