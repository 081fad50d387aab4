namespace SOLRELIO.ComponentModel
{
    /// <summary>
    /// Provides an easy way to allow an interface instance to be notified whenever it is instantiated and whenever it is saved.
    /// </summary>
    public interface INewTracking
    {
        /// <summary>
        /// Gets a value indicating whether this instance is new.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is new; otherwise, <c>false</c>.
        /// </value>
        bool IsNew { get; }
    }
}
