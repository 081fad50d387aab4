namespace SOLRELIO.ComponentModel
{
    /// <summary>
    /// Provides generic identity information on the items to be provided by a bulid-in or custom object.
    /// </summary>
    public interface IIdentifiable
    {
        /// <summary>
        /// Gets the identifier of a class.
        /// </summary>
        object Id { get; }
    }
}
