using System.Collections;
using System.Collections.Generic;

namespace SOLRELIO.Expressions
{
    /// <summary>
    /// A collection of <see cref="SolverCell"/>.
    /// </summary>
    public class SolverCellCollection : IEnumerable<SolverCell>, ISolverData
    {
        /// <summary>
        /// Keys use the default case-sensitive string comparer, so "A" and "a" are different cells,
        /// and there is at most one cell per name.
        /// </summary>
        private Dictionary<string, SolverCell> _dic;

        /// <summary>
        /// Initializes a new instance of the <see cref="SolverCellCollection" /> class.
        /// </summary>
        public SolverCellCollection()
        {
            _dic = new Dictionary<string, SolverCell>();
        }

        /// <summary>
        /// Returns the value of the cell with the given name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <returns>The value or null.</returns>
        public double? GetValue(string name)
        {
            SolverCell cell;
            // Null stands both for an unknown name and for a cell that has no value.
            if (_dic.TryGetValue(name, out cell)) return cell.Value;
            return null;
        }

        /// <summary>
        /// Sets the value of the cell with the given name. Creates a cell if 
        /// the cell does not exist.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void SetValue(string name, decimal? value)
        {
            // Converting to double can round, because decimal holds more significant digits than
            // double does.
            SetValue(name, (double?)value);
        }

        /// <summary>
        /// Sets the value of the cell with the given name. Creates a cell if 
        /// the cell does not exist.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void SetValue(string name, double? value)
        {
            SolverCell cell;
            // An existing cell is updated in place, so callers holding a reference to it see the
            // new value; only an unknown name creates a cell.
            if (_dic.TryGetValue(name, out cell))
            {
                cell.Value = value;
                return;
            }

            // The new cell is given this collection as its owner.
            cell = new SolverCell(name, value, this);
            _dic.Add(name, cell);
        }

        /// <summary>
        /// Gets a <see cref="SolverCell"/> with the given name or null.
        /// </summary>
        /// <param name="name">The cell name.</param>
        /// <returns>The cell.</returns>
        public SolverCell this[string name]
        {
            get
            {
                SolverCell cell;
                // An unknown name yields null here rather than a KeyNotFoundException.
                if (_dic.TryGetValue(name, out cell)) return cell;
                return null;
            }
        }

        /// <summary>
        /// Sets the formula of the cell with the given name. Creates a 
        /// cell if the cell does not exist.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="formula">The formula.</param>
        public void SetCell(string name, string formula)
        {
            SolverCell cell;
            if (_dic.TryGetValue(name, out cell))
            {
                cell.Formula = formula;
                return;
            }

            // A cell created here starts from a formula rather than a value.
            cell = new SolverCell(name, formula, this);
            _dic.Add(name, cell);
        }

        /// <summary>
        /// Sets the value of the cell with the given name. Creates a 
        /// cell if the cell does not exist.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="value">The value.</param>
        public void SetCell(string name, double value)
        {
            SolverCell cell;
            if (_dic.TryGetValue(name, out cell))
            {
                cell.Value = value;
                return;
            }

            cell = new SolverCell(name, value, this);
            _dic.Add(name, cell);
        }

        #region IEnumerable<SolverCell> Members
        
        /// <summary>
        /// Returns an enumerator that iterates through the collection.
        /// </summary>
        /// <returns>A Generic.IEnumerator{SolverCell} that can be used to iterate through the collection.</returns>
        public IEnumerator<SolverCell> GetEnumerator()
        {
            // Order follows the dictionary, not any sorted order; adding a cell while enumerating
            // throws InvalidOperationException.
            return _dic.Values.GetEnumerator();
        }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Returns an enumerator that iterates through a collection.
        /// </summary>
        /// <returns>An <see cref="T:System.Collections.IEnumerator"/> object that can be used to iterate through the collection.</returns>
        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        /// <summary>
        /// Called when cell formula was changed.
        /// </summary>
        internal void OnCellChanged()
        {
            // Every cell is invalidated, not only the one that changed. No cell may add a cell to
            // this collection during this loop, or the enumeration throws.
            foreach (SolverCell cell in this)
            {
                cell.InvalidateFormula();
            }
        }
    }
}
