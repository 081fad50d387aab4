using System;
using System.Globalization;

namespace SOLRELIO.Expressions
{
	/// <summary>
	/// Cellule de base pour une cellule Excel (permet de déclarer la formule et la valeur associées à une cellule).
	/// </summary>
	public class SolverCell : ISolverCell
	{
		#region fields
		private double? _value;
		private bool _isValue;
		private bool _isDirty;
		private string _errorText;
		private string _formula = string.Empty;
		private SolverCellCollection _cells;
		private bool _isComputing;
		#endregion


		/// <summary>
		/// Nom de la cellule.
		/// </summary>
		public string Name
		{ get; private set; }

		/// <summary>
		/// Formule déclarée ou <see cref="string.Empty"/> si la valeur est déclarée par <see cref="Value"/>.
		/// Tester cette information avec <see cref="ISolverCell.IsValue"/>.
		/// </summary>
		public string Formula
		{
			get
			{
				return _formula;
			}
			set
			{
				// Setting a formula clears any declared value and marks the cell for recomputation
				// on the next read of Value. The collection is told that the cell changed.
				_formula = value != null ? value : string.Empty;
				_value = default(double?);
				_isValue = false;
				_isDirty = true;
				_errorText = string.Empty;
				_cells.OnCellChanged();
			}
		}

		/// <summary>
		/// Valeur déclarée ou évaluée pour cette cellule.
		/// La déclaration d'une valeur écrase la formule saisie dans <see cref="Formula"/>.
		/// </summary>
		public double? Value
		{
			get
			{
				EnsureClean();
				return _value;
			}
			set
			{
				_value = value;
				// The declared value is also kept as invariant-culture text in Formula, so 1.5 is
				// stored as "1.5" and not "1,5".
				_formula = value != null ? ((double)value).ToString(CultureInfo.InvariantCulture) : string.Empty;
				_isValue = true;
				_isDirty = false;
				_errorText = string.Empty;
				_cells.OnCellChanged();
			}
		}

		/// <summary>
		/// Si <see langword="true"/> la valeur en lecture est une valeur déclarée avec <see cref="Value"/> et pas une valeur évaluée.
		/// </summary>
		public bool IsValue
		{
			get
			{
				return _isValue;
			}
		}

		/// <summary>
		/// Si <see langword="true"/>, l'objet n'a pas encore évalué sa valeur.
		/// </summary>
		public bool IsDirty
		{
			get
			{
				return _isDirty;
			}
		}
		/// <summary>
		/// Texte décrivant l'erreur rencontrée lors du dernier calcul;
		/// ou valeur vide si le calcul est valide.
		/// A tester avec <c>IsErr</c>.
		/// </summary>
		public string ErrorText
		{
			get
			{
				return _errorText;
			}
		}

		/// <summary>
		/// Si <see langword="true" />, le calcul a rencontré une erreur (tester <see cref="ErrorText"/>);
		/// sinon, la valeur dans <see cref="Value"/> est valide.
		/// </summary>
		public bool IsErr
		{
			get
			{
				return !string.IsNullOrEmpty(ErrorText);
			}
		}


		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="SolverCell"/>.
		/// </summary>
		/// <param name="formula">Formule déclarée.</param>
		internal SolverCell(string name, string formula, SolverCellCollection cells)
		{
			_cells = cells;

			Name = name;
			// The setters call _cells.OnCellChanged, so _cells must be assigned before Formula or
			// Value.
			Formula = formula;
		}
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="SolverCell"/>.
		/// </summary>
		/// <param name="value">Valeur déclarée.</param>
		internal SolverCell(string name, double? value, SolverCellCollection cells)
		{
			_cells = cells;

			Name = name;
			Value = value;
		}

		internal void InvalidateFormula()
		{
			// Cells holding a declared value never become dirty, so only formula cells are
			// recomputed after a change.
			if (!_isValue) {
				_isDirty = true;
			}
		}

		private void EnsureClean()
		{
			if (_isDirty) {
				Compute();
			}
		}

		private void Compute()
		{
			// A formula that reaches its own cell, directly or through other cells, re-enters
			// Compute while the flag is set, and this throws rather than recursing forever.
			if (_isComputing) {
				throw new Exception("Computation infinite loop");
			}
			_isComputing = true;

			try {
				Solver solver = new InfixSolver(_cells);
				// If evaluation throws, the cell stays dirty and keeps the message in ErrorText;
				// the next read of Value tries again.
				_value = solver.Eval(_formula);

				_isDirty = false;
				_errorText = string.Empty;
			}
			catch (Exception ex) {
				_errorText = ex.Message;
				throw;
			}
			finally {
				_isComputing = false;
			}
		}
	}
}
