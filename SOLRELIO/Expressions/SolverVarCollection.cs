using System.Collections.Generic;

namespace SOLRELIO.Expressions
{
    /// <summary>
    /// Defines a variable collection.
    /// </summary>
    public class SolverVarCollection : ISolverData
    {
        /// <summary>
        /// Variable dico.
        /// </summary>
        private Dictionary<string, double?> _varDico = new Dictionary<string, double?>();

        /// <summary>
        /// Gets the value of a variable of the specified name.
        /// </summary>
        /// <param name="name">The name of the variable.</param>
        public double? GetValue(string name)
        {
            // Unlike SolverCellCollection, an unknown name throws KeyNotFoundException here; a
            // stored null comes back as null.
            return _varDico[name];
        }

        /// <summary>
        /// Sets a variable with a value.
        /// </summary>
        /// <param name="name">The variable name.</param>
        /// <param name="value">The value.</param>
        public void SetValue(string name, decimal? value)
        {
            SetValue(name, (double?)value);
        }

        /// <summary>
        /// Sets a variable with a value.
        /// </summary>
        /// <param name="name">The variable name.</param>
        /// <param name="value">The value.</param>
        public void SetValue(string name, double? value)
        {
            // The indexer adds or overwrites, so setting the same name twice keeps the last value.
            _varDico[name] = value;
        }
    }
}
