/*
 * Base class for expression solvers, holding an optional ISolverData where variables are read and
 * written. Reading with no data set throws, while the first SetValue creates a SolverVarCollection
 * to hold values.
 */
using System;

namespace SOLRELIO.Expressions
{
	public abstract class Solver
	{
		#region fields
		private ISolverData _data;
		#endregion


		/// <summary>
		/// Evalue une expression écrite en notation infixe.
		/// </summary>
		/// <param name="expression">Expression à évaluer.</param>
		/// <returns>Résultat produit par l'expression.</returns>
		public abstract double? Eval(string expression);


		public Solver()
		{
			_data = null;
		}
		public Solver(ISolverData data)
		{
			_data = data;
		}


		protected double? GetValue(string name)
		{
			if (_data == null) {
				throw new Exception(string.Format("La variable '{0}' n'existe pas.", name));
			}
			return _data.GetValue(name);
		}
		public void SetValue(string name, decimal? value)
		{
			// A decimal value is converted to double before it is stored.
			SetValue(name, (double?)value);
		}
		public void SetValue(string name, double? value)
		{
			if (_data == null) {
				_data = new SolverVarCollection();
			}
			_data.SetValue(name, value);
		}


	}
}
