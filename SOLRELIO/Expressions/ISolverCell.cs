namespace SOLRELIO.Expressions
{
	/// <summary>
	/// Cellule d'un <see cref="SolverCellCollection"/> : formule ou valeur déclarée, et valeur évaluée.
	/// </summary>
	public interface ISolverCell
	{
		string Name { get; }

		string Formula { get; set; }

		double? Value { get; set; }

		bool IsValue { get; }

		bool IsDirty { get; }

		string ErrorText { get; }

		bool IsErr { get; }
	}
}
