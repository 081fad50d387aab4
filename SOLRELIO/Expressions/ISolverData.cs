namespace SOLRELIO.Expressions
{
    /// <summary>
    /// Defines a storage for <see cref="ExpressionSolver"/>.
    /// </summary>
    public interface ISolverData
    {
        /// <summary>
        /// Gets the value of the variable with the given name.
        /// </summary>
        /// <param name="name">The variable name.</param>
        double? GetValue(string name);

        /// <summary>
        /// Sets the value of the variable with the given name.
        /// </summary>
        /// <param name="name">The variable name.</param>
        /// <param name="value">The value.</param>
        void SetValue(string name, double? value);

        /// <summary>
        /// Sets the value of the variable with the given name.
        /// </summary>
        /// <param name="name">The variable name.</param>
        /// <param name="value">The value.</param>
        void SetValue(string name, decimal? value);
    }
}
