/*
 * Evaluates an infix arithmetic expression, or rewrites it in postfix, with an operator stack.
 * SplitExpression turns the text into a token array. Solve then reads that array once and sends
 * each operand, and each operator it pops, either to a postfix token list or to a value stack.
 * PostFix and Eval share this walk, and the flag passed to Solve picks the branch in each Handle
 * method. Operators and functions pop their operands from the value stack as they are applied, so
 * Eval expects exactly one value at the end. Unset variables and the literal null become NaN,
 * which Eval turns back into null; the token array, index and stacks are instance fields reset on
 * each call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;

namespace SOLRELIO.Expressions
{
	/// <summary>
	/// Evaluation d'une expression mathématique simple, composée de nombreux, de variables (ex: "x") ou de fonctions (ex: "somme(2, max(3,4))".
	/// </summary>
	/// <remarks>
	/// Les fonctions sont calculées de façon stricte (tous les arguments sont évalués dont ceux des fausses branches.
	/// </remarks>
	public class InfixSolver : Solver
	{
		#region Attributs
		/// <summary>
		/// Output of the last Solve in postfix mode; InitStacks replaces it on every run, so after
		/// Eval it is empty.
		/// </summary>
		List<string> _postfixTokens;

		// tokens de l'expression à calculer
		string[] _inputTokens;
		/// <summary>
		/// Position of the token Solve is reading; CurrentToken, NextToken, NextNextToken and
		/// PreviousTokenOpens all read relative to it.
		/// </summary>
		int _currentTokenIndex;
		// pile des valeurs calculées en attente
		Stack<double> _pendingValues;
		// pile des verbes en attente
		Stack<string> _pendingVerbs;
		// pile des nombres d'arguments en attente
		Stack<int> _pendingArgsCount;
		#endregion

		#region Propriétés
		public string Expression
		{
			get;
			private set;
		}

		/// <summary>
		/// Postfix, dernière exécution.
		/// </summary>
		public string[] PostFixTokens
		{
			get
			{
				// Returns a copy, so callers cannot change the list kept for the last run.
				return _postfixTokens.ToArray();
			}
		}

		#endregion

		#region Constructeurs
		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="InfixSolver"/>.
		/// </summary>
		public InfixSolver() {
		}

		/// <summary>
		/// Initialise une nouvelle instance de la classe <see cref="InfixSolver"/>.
		/// </summary>
		/// <param name="data">Dictionnaire de valeurs où récupérer et placer les variables.</param>
		public InfixSolver(ISolverData data)
			: base(data)
		{
		}
		#endregion

		#region Méthodes
		/// <summary>
		/// Transforme une formule au format infixe en notation postfixe.
		/// </summary>
		/// <param name="expression">Formule au fromat infixe.</param>
		/// <returns>Formule au format postfixe.</returns>
		public string PostFix(string expression)
		{
			// In postfix mode no values are computed, so argument counts, unknown function names
			// and division by zero are not checked here.
			SplitExpression(expression);
			Solve(true);
			return BuildPostFix();
		}

		/// <summary>
		/// Evalue une expression écrite en infixe.
		/// </summary>
		/// <param name="expression">Expression à évaluer.</param>
		/// <returns>Résultat produit par l'expression.</returns>
		/// <exception cref="Exception">Il y a trop de valeurs pour le nombre d'opérateur.</exception>
		public override double? Eval(string expression)
		{
			SplitExpression(expression);
			Solve(false);
			// No value pushed gives null. One value left is the result. More than one means
			// operands with no operator between them, such as "(2)(3)", which pushes 2 and 3 and
			// applies nothing.
			switch (PendingValueCount) {
				case 0:
					return null;
				case 1:
					double val = PopValue();
					// NaN comes from null, unset variables or arithmetic on them, and is reported
					// as null.
					if (double.IsNaN(val)) {
						return null;
					}
					return val;
				default:
					throw new Exception("Trop de valeurs pour le nombre d'opérateurs");
			}
		}

		void Solve(bool toPostfix)
		{
			InitStacks();

			_currentTokenIndex = 0;
			while (_currentTokenIndex < InputTokenCount) {

				string token = CurrentToken();

				if (IsNumber(token)) {
					HandleNumber(token, toPostfix);
				}
				else if (IsName(token)) {
					// Soit une fonction soit une variable
					if (NextToken() == "(") {
						PushVerb(token);
						// The argument count starts at 0 for an empty call like "f()" and at 1
						// otherwise, and each "," adds one. For "max(1,2)": max is pushed, "(" is
						// pushed on the next pass, the comma raises the count to 2, and ")" calls
						// HandleFunction("max", 2), giving postfix "1 2 max(2)".
						PushArgCount(NextNextToken() == ")" ? 0 : 1);
					}
					else if (token.ToLower() == "null") {
						// cas particulier d'une variable nulle
						HandleNull(token, toPostfix);
					}
					else {
						// c'est une variable
						HandleIdent(token, toPostfix);
					}
				}
				else if (token == "-" && (_currentTokenIndex == 0 || PreviousTokenOpens())) {
					// A "-" with no value before it is a negation; it pops nothing.
					PushVerb("~");
				}
				else if (OperatorUtility.IsOperator(token)) {
					// Pops every pending operator that binds at least as tightly, which makes
					// equal operators left-associative: "8-3-2" applies the first "-" before
					// pushing the second, giving (8-3)-2 = 3; in "2+3*4" the "+" stays, giving
					// postfix "2 3 4 * +" and 14.
					while (LastPendingVerbExecutesBefore(token)) {
						HandleOperator(PopVerb(), toPostfix);
					}
					PushVerb(token);
				}
				else if (token == "(") {
					PushVerb(token);
				}
				else if (token == ")") {
					while (ThereArePendingVerbs && LastPendingVerb() != "(") {
						HandleOperator(PopVerb(), toPostfix);
					}
					// Reaching an empty stack means no "(" matched this ")".
					if (!ThereArePendingVerbs) {
						throw new Exception(") excédentaire.");
					}
					PopVerb(); // discard '('
					// With the "(" gone, a name on top means the parentheses were a function
					// call's argument list.
					if (LastPendingVerbIsName()) {
						// c'était un appel de fonction
						HandleFunction(PopVerb(), PopArgCount(), toPostfix);
					}
				}
				else if (token == ",") {
					// on s'arrête là et on vérifie plus loin si le compte d'arguments correspond bien à la fonction
					while (ThereArePendingVerbs && LastPendingVerb() != "(") {
						HandleOperator(PopVerb(), toPostfix);
					}
					if (LastPendingVerb() != "(") {
						throw new Exception(") excédentaire.");
					}
					// Adds one to the count on top of the argument-count stack, pushed when the
					// function name was read.
					IncrementLastArgCount();
				}
				else {
					throw new Exception("Caractère invalide: '" + token + "'.");
				}

				_currentTokenIndex++;
			}

			// Applies what is left in stack order; a "(" still pending means one was never closed.
			while (ThereArePendingVerbs) {
				string verb = PopVerb();
				if (verb == "(") {
					throw new Exception(") manquante.");
				}
				HandleOperator(verb, toPostfix);
			}
		}

		void InitStacks()
		{
			_pendingValues = new Stack<double>();
			_pendingVerbs = new Stack<string>();
			_pendingArgsCount = new Stack<int>();
			_postfixTokens = new List<string>();
		}

		void HandleNumber(string token, bool toPostfix)
		{
			if (toPostfix) {
				OutPostfixToken(token);
			}
			else {
				// Invariant culture makes "." the decimal separator whatever the machine's
				// culture.
				PushValue(double.Parse(token, NumberStyles.Float, CultureInfo.InvariantCulture));
			}
		}

		void HandleNull(string token, bool toPostfix)
		{
			if (toPostfix) {
				OutPostfixToken(token);
			}
			else {
				PushValue(double.NaN);
			}
		}

		void HandleIdent(string token, bool toPostfix)
		{
			if (toPostfix) {
				OutPostfixToken(token);
			}
			else {
				double? val = GetValue(token);
				// An unset variable becomes NaN, which spreads through arithmetic so "x+1" yields
				// null from Eval; comparisons do not spread it, so "x=1" yields 0.
				PushValue(val ?? double.NaN);
			}
		}

		void HandleOperator(string oper, bool toPostfix)
		{
			if (toPostfix) {
				OutPostfixToken(oper);
			}
			else {
				ComputeOperator(oper);
			}
		}

		void HandleFunction(string functionName, int argCount, bool toPostfix)
		{
			if (toPostfix) {
				// A function is written with its argument count, such as "round(2)", since the
				// postfix form has no parentheses to show it.
				OutPostfixToken(string.Format("{0}({1})", functionName, argCount));
			}
			else {
				ComputeFunction(functionName, argCount);
			}
		}

		void ComputeFunction(string functionName, int argCount)
		{
			double val;
			// Matching is on the lower-cased name, so "MAX" and "max" are the same function.
			switch (functionName.ToLower()) {
				case "fix":
					val = PerformFix(argCount);
					break;
				case "iif":
					val = PerformIif(argCount);
					break;
				case "int":
					val = PerformInt(argCount);
					break;
				case "mb":
					val = PerformMB(argCount);
					break;
				case "max":
					val = PerformMax(argCount);
					break;
				case "min":
					val = PerformMin(argCount);
					break;
				case "round":
					val = PerformRound(argCount);
					break;
				default:
					throw new Exception("Fonction inconnue: '" + functionName + "'.");
			}
			PushValue(val);
		}

		void ComputeOperator(string oper)
		{
			double val;
			switch (oper) {
				case "+":
					val = PerformPlus();
					break;
				case "-":
					val = PerformMinus();
					break;
				case "~":
					// Unary negation, pushed by Solve for a leading "-", takes one value.
					CheckThereIsEnoughPendingValue(1);
					val = -PopValue();
					break;
				case "*":
					val = PerformMult();
					break;
				case "/":
					val = PerformDiv();
					break;
				case "%":
					val = PerformIntdiv();
					break;
				case "=":
					// Comparisons push 1 for true and 0 for false, the same convention PerformIif
					// reads as its condition.
					val = PerformEquals() ? 1 : 0;
					break;
				case "<>":
					val = PerformNotEquals() ? 1 : 0;
					break;
				case "<":
					val = PerformLess() ? 1 : 0;
					break;
				case ">":
					val = PerformGreater() ? 1 : 0;
					break;
				case "<=":
					val = PerformLessOrEquals() ? 1 : 0;
					break;
				case ">=":
					val = PerformGreaterOrEquals() ? 1 : 0;
					break;
				default:
					throw new Exception("Opérateur inconnu: '" + oper + "'.");
			}
			PushValue(val);
		}

		double PerformPlus()
		{
			CheckThereIsEnoughPendingValue(2);
			// The right operand is on top, so it is popped first.
			double operand2 = PopValue();
			double operand1 = PopValue();
			return operand1 + operand2;
		}
		double PerformMinus()
		{
			CheckThereIsEnoughPendingValue(2);
			double operand2 = PopValue();
			double operand1 = PopValue();
			return operand1 - operand2;
		}
		double PerformMult()
		{
			CheckThereIsEnoughPendingValue(2);
			double operand2 = PopValue();
			double operand1 = PopValue();
			return operand1 * operand2;
		}
		double PerformDiv()
		{
			CheckThereIsEnoughPendingValue(2);
			double operand2 = PopValue();
			double operand1 = PopValue();
			// Only an exact zero is refused; a NaN divisor passes and yields NaN.
			if (operand2 == 0) {
				throw new ArgumentException("Division par 0.");
			}
			return operand1 / operand2;
		}
		double PerformIntdiv()
		{
			CheckThereIsEnoughPendingValue(2);
			double operand2 = PopValue();
			double operand1 = PopValue();
			if (operand2 == 0) {
				throw new ArgumentException("Division par 0.");
			}
			// This is the C# floating-point remainder, with the sign of the dividend: -7 % 3 gives
			// -1.
			return operand1 % operand2;
		}
		bool PerformEquals()
		{
			CheckThereIsEnoughPendingValue(2);
			double operand2 = PopValue();
			double operand1 = PopValue();
			return operand1 == operand2;
		}
		bool PerformNotEquals()
		{
			CheckThereIsEnoughPendingValue(2);
			double operand2 = PopValue();
			double operand1 = PopValue();
			return operand1 != operand2;
		}
		bool PerformLess()
		{
			CheckThereIsEnoughPendingValue(2);
			double operand2 = PopValue();
			double operand1 = PopValue();
			return operand1 < operand2;
		}
		bool PerformGreater()
		{
			CheckThereIsEnoughPendingValue(2);
			double operand2 = PopValue();
			double operand1 = PopValue();
			return operand1 > operand2;
		}
		bool PerformLessOrEquals()
		{
			CheckThereIsEnoughPendingValue(2);
			double operand2 = PopValue();
			double operand1 = PopValue();
			return operand1 <= operand2;
		}
		bool PerformGreaterOrEquals()
		{
			CheckThereIsEnoughPendingValue(2);
			double operand2 = PopValue();
			double operand1 = PopValue();
			return operand1 >= operand2;
		}

		#region Fonctions
		double PerformFix(int argCount)
		{
			CheckArgumentCount("fix()", 1, argCount);
			// Truncate drops the fraction toward zero: fix(-2.7) is -2, where int() gives -3.
			return Math.Truncate(PopValue());
		}
		double PerformIif(int argCount)
		{
			CheckArgumentCount("iif()", 3, argCount);

			// Arguments come off the stack in reverse, so the third (the false branch) is popped
			// first. Both branches were already computed.
			double whenFalse = PopValue();
			double whenTrue = PopValue();
			double condition = PopValue();

			// Compute le résultat
			return (condition != 0) ? whenTrue : whenFalse;
		}
		double PerformInt(int argCount)
		{
			CheckArgumentCount("int()", 1, argCount);
			// Floor rounds down: int(2.7) is 2 and int(-2.7) is -3.
			return Math.Floor(PopValue());
		}
		double PerformMB(int argCount)
		{
			CheckArgumentCount("mb()", 1, argCount);

			double partMargeBeneficiaire = PopValue();
			// The purchase price comes from the variable "pa", not from an argument; when it is
			// unset the result is NaN.
			double prixAchat = GetValue("pa") ?? double.NaN;

			if (partMargeBeneficiaire >= 100) {
				throw new ArgumentException("Le % de marge bénéficiaire doit être < 100.");
			}
			if (partMargeBeneficiaire < 0) {
				throw new ArgumentException("Le % de marge bénéficiaire doit être >= 0.");
			}

			// The argument is a percentage of the selling price: with pa = 80, mb(20) gives 80 /
			// (1 - 0.2) = 100.
			return prixAchat / (1 - (partMargeBeneficiaire / 100));
		}
		double PerformMax(int argCount)
		{
			CheckMinArgumentCount("max()", 2, argCount);

			// NaN arguments, which never compare greater, are ignored; when every argument is NaN
			// the result stays NaN, which Eval returns as null.
			double max = Double.NaN;
			for (int i = 0; i < argCount; i++) {
				double val = PopValue();
				if (val > max || double.IsNaN(max)) {
					max = val;
				}
			}
			return max;
		}
		double PerformMin(int argCount)
		{
			CheckMinArgumentCount("min()", 2, argCount);

			double min = Double.NaN;
			for (int i = 0; i < argCount; i++) {
				double val = PopValue();
				// NaN values are skipped in the same way as in PerformMax.
				if (val < min || double.IsNaN(min)) {
					min = val;
				}
			}
			return min;
		}
		double PerformRound(int argCount)
		{
			CheckArgumentCount("round()", 2, argCount);

			// The second argument, on top, is the number of decimals, truncated to int; Math.Round
			// throws outside 0 to 15.
			double decimaux = PopValue();
			// AwayFromZero sends halves outward: round(2.5, 0) is 3 and round(-2.5, 0) is -3.
			return Math.Round(PopValue(), (int)decimaux, MidpointRounding.AwayFromZero);
		}

		void CheckArgumentCount(string functionName, int functionArgCount, int parseArgCount)
		{
			// An exact count is required here; CheckMinArgumentCount allows more.
			if (parseArgCount != functionArgCount) {
				throw new ArgumentException(string.Format(
					parseArgCount == 1 ? "{0} ne prend pas {1} argument." : "{0} ne prend pas {1} arguments.",
					functionName,
					parseArgCount));
			}
			// The stack must also hold that many values, or the pops would fail.
			CheckThereIsEnoughPendingValue(parseArgCount);
		}

		void CheckMinArgumentCount(string functionName, int minArgCount, int parseArgCount)
		{
			if (parseArgCount < minArgCount) {
				throw new ArgumentException(string.Format(
					minArgCount == 1 ? "{0} prend au moins {1} argument." : "{0} prend au moins {1} arguments.",
					functionName,
					minArgCount));
			}
			CheckThereIsEnoughPendingValue(parseArgCount);
		}

		void CheckThereIsEnoughPendingValue(int minCount)
		{
			if (PendingValueCount < minCount) {
				throw new ArgumentException("Il n'y a pas assez de valeurs ou trop d'opérateurs");
			}
		}
		#endregion


		void SplitExpression(string expression)
		{
			// Tokens are split on OperatorUtility.Separators, one character each; "<>", "<=" and
			// ">=" are joined back into one token here.
			var tokBuilder = new Tokenizer(expression, OperatorUtility.Separators);
			var tokens = new List<string>(tokBuilder.Tokens);
			// Walking backwards lets RemoveAt shorten the list without skipping a pair: "<", "="
			// becomes "<=", while "=", "=" stays two tokens because "==" is not an operator.
			for (int i = tokens.Count - 1; i > 0; i--) {
				if (OperatorUtility.IsOperator(tokens[i - 1] + tokens[i])) {
					tokens[i - 1] += tokens[i];
					tokens.RemoveAt(i);
				}
			}
			_inputTokens = tokens.ToArray();
		}
		string CurrentToken()
		{
			return _inputTokens[_currentTokenIndex];
		}
		bool PreviousTokenOpens()
		{
			string previous = _inputTokens[_currentTokenIndex - 1];
			// A "-" after "(", "," or another operator cannot be a subtraction, so Solve reads it
			// as negation.
			return previous == "(" || previous == "," || OperatorUtility.IsOperator(previous);
		}
		string NextToken()
		{
			int next = _currentTokenIndex + 1;
			if (next < InputTokenCount) {
				return _inputTokens[next];
			}
			// Past the end an empty string is returned, so Solve's comparisons with "(" or ")"
			// just fail.
			return String.Empty;
		}
		string NextNextToken()
		{
			int next = _currentTokenIndex + 2;
			if (next < InputTokenCount) {
				return _inputTokens[next];
			}
			return String.Empty;
		}

		int InputTokenCount
		{
			get
			{
				Debug.Assert(_inputTokens != null);
				return _inputTokens.Length;
			}
		}

		static bool IsNumber(string token)
		{
			Debug.Assert(token.Length > 0);
			// Only the first character is tested; the full token is parsed later by double.Parse.
			return char.IsNumber(token, 0);
		}
		bool IsName(string token)
		{
			Debug.Assert(token.Length > 0);
			// A leading letter marks a variable, function or "null"; operators, "(" and "~" never
			// match.
			return char.IsLetter(token, 0);
		}

		void PushVerb(string token)
		{
			_pendingVerbs.Push(token);
		}
		string PopVerb()
		{
			return _pendingVerbs.Pop();
		}
		bool LastPendingVerbIsName()
		{
			// Function names are the only verbs starting with a letter, so this tells a call's
			// name from "(" or an operator.
			return
				ThereArePendingVerbs &&
				IsName(_pendingVerbs.Peek());
		}
		bool LastPendingVerbExecutesBefore(string token)
		{
			return
				ThereArePendingVerbs &&
				OperatorUtility.LeftBeforeRight(_pendingVerbs.Peek(), token);
		}
		string LastPendingVerb()
		{
			return _pendingVerbs.Peek();
		}
		bool ThereArePendingVerbs
		{
			get
			{
				return _pendingVerbs.Count > 0;
			}
		}

		void PushValue(double value)
		{
			_pendingValues.Push(value);
		}
		double PopValue()
		{
			return _pendingValues.Pop();
		}
		int PendingValueCount
		{
			get
			{
				return _pendingValues.Count;
			}
		}

		void PushArgCount(int argCount)
		{
			_pendingArgsCount.Push(argCount);
		}
		int PopArgCount()
		{
			return _pendingArgsCount.Pop();
		}
		void IncrementLastArgCount()
		{
			PushArgCount(PopArgCount() + 1);
		}

		void OutPostfixToken(string token)
		{
			_postfixTokens.Add(token);
		}
		string BuildPostFix()
		{
			var buffer = new StringBuilder();
			foreach (string token in _postfixTokens) {
				if (buffer.Length > 0) {
					buffer.Append(" ");
				}
				buffer.Append(token);
			}
			return buffer.ToString();
		}
		#endregion

	}
}
