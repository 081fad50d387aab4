using System;

namespace SOLRELIO.Expressions
{
	/// <summary>
	/// Utilitaire sur les opérateurs des expressions à évaluer.
	/// </summary>
	internal static class OperatorUtility
	{
		/// <summary>
		/// This list sets where the tokenizer splits an expression; whitespace is not in it.
		/// "<>", "<=" and ">=" come out as two tokens that InfixSolver joins.
		/// </summary>
		public static readonly char[] Separators = new char[] { '+', '-', '*', '/', '%', '(', ')', ',', '=', '<', '>' };

		/// <summary>
		/// Indique si la gauche passe avant la droite s'il doivent être exécuté.
		/// </summary>
		/// <param name="leftToken">Opérateur de gauche.</param>
		/// <param name="rightToken">Opérateur de droite.</param>
		/// <returns><see langword="true"/> si <paramref name="leftToken"/> passe avant <paramref name="rightToken"/> dans l'ordre d'exécution des opérations.</returns>
		public static bool LeftBeforeRight(string leftToken, string rightToken)
		{
			int left = OperPrecedence(leftToken);
			int right = OperPrecedence(rightToken);
			// The ">=" makes equal precedence pop the left operator. "(" and names have precedence
			// 0, so an incoming operator of precedence 2 to 5 never pops them.
			return left >= right;
		}
		/// <summary>
		/// Indique l'ordre d'exécution d'un opérateur en précédence avec les autres opérateurs.
		/// </summary>
		/// <param name="token">Jeton dont le niveau de précédence doit être déterminé.</param>
		/// <returns>La valeur 4 possède une plus grande précédence que la valeur 3 et cette dernière plus grande précédence que 0. La valeur 0 est le niveau des noms de variables, de fonction, des constantes, des séparateurs ...</returns>
		/// <exception cref="Exception"><paramref name="token"/> n'est pas un opérateur.</exception>
		private static int OperPrecedence(string token)
		{
			// "<>", "<=" and ">=" rank with their first character. Function names and "(" only
			// reach here when the incoming token also has precedence 0, which no operator has.
			if (token != null && (token.Length == 1 || IsOperator(token))) {
				return OperPrecedence(token[0]);
			}
			throw new Exception("Invalid operator: '" + token + "'");
		}
		/// <summary>
		/// Teste l'appartenance d'un jeton à la liste des opérateurs.
		/// </summary>
		/// <param name="token">Jeton dont l'appartenance à la liste des opérateurs doit être déterminée.</param>
		/// <returns><see langword="true"/> si <paramref name="token"/> est un opérateur; sinon <see langword="false"/>.</returns>
		public static bool IsOperator(string token)
		{
			return (token != null && (token.Length == 1 ? IsOperator(token[0]) : token == "<>" || token == "<=" || token == ">="));
		}
		/// <summary>
		/// Teste si <paramref name="token"/> est un séparateur de jetons dans une expression.
		/// </summary>
		/// <param name="token">Le jeton à tester.</param>
		/// <returns><see langword="true"/> si <paramref name="token"/> est un séparateur de jetons.</returns>
		public static bool IsSeparator(string token)
		{
			return (token != null && token.Length == 1 && IsSeparator(token[0]));
		}

		/// <summary>
		/// Indique l'ordre d'exécution d'un opérateur en précédence avec les autres opérateurs.
		/// </summary>
		/// <param name="op">Opérateur dont l'ordre d'exécution doit être déterminé.</param>
		/// <returns>La valeur 4 possède une plus grande précédence que la valeur 3 et cette dernière plus grande précédence que 0. La valeur 0 est le niveau des noms de variables, de fonction, des constantes, des séparateurs ...</returns>
		public static int OperPrecedence(char op)
		{
			// "~" (the negation InfixSolver pushes for a unary "-") binds tightest, then "*", "/"
			// and "%", then "+" and "-", then the comparisons. Anything else, including "(",
			// gets 0, so it is never popped by an incoming operator.
			switch (op) {
				case '~':
					return 5;
				case '%':
					return 4;
				case '*':
					return 4;
				case '/':
					return 4;
				case '+':
					return 3;
				case '-':
					return 3;
				case '=':
				case '<':
				case '>':
					return 2;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Indique le nombre d'argument que prend un opérateur.
		/// </summary>
		/// <param name="op">Opérateur dont le nombre d'arguments doit être déterminé.</param>
		/// <returns>Nombre d'arguments pris par l'opérateur.</returns>
		public static int OperArgCount(char op)
		{
			switch (op) {
				case '+':
				case '-':
				case '*':
				case '/':
				case '%':
				case '=':
				case '<':
				case '>':
					return 2;
				default:
					return 0;
			}
		}
		/// <summary>
		/// Teste l'appartenance d'un caractère à la liste des opérateurs.
		/// </summary>
		/// <param name="op">Caractère dont l'appartenance à la liste des opérateurs doit être déterminée.</param>
		/// <returns><see langword="true"/> si <paramref name="op"/> est un opérateur; sinon <see langword="false"/>.</returns>
		public static bool IsOperator(char op)
		{
			switch (op) {
				case '+':
				case '-':
				case '*':
				case '/':
				case '%':
				case '=':
				case '<':
				case '>':
					return true;
				default:
					return false;
			}
		}
		public static bool IsSeparator(char sep)
		{
			return IsOperator(sep) || sep == '(' || sep == ')' || sep == ',';
		}

	}
}
