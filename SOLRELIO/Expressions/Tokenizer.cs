using System;
using System.Collections.Generic;
using System.Linq;

namespace SOLRELIO.Expressions
{
    /// <summary>
    /// Defines a standard tokenizer.
    /// </summary>
    public class Tokenizer
    {
        /// <summary>
        /// Each separator char becomes its own one-char token. Text between separators is trimmed
        /// and dropped if blank, so "a + b" with '+' gives "a", "+", "b".
        /// </summary>
        private readonly char[] _separators;
        private List<string> _tokenList;
        private int _index;

        /// <summary>
        /// Initializes a new instance of the <see cref="Tokenizer"/> class.
        /// </summary>
        /// <param name="expression">The expression to tokenize.</param>
        /// <param name="separators">The char separators.</param>
        public Tokenizer(string expression, params char[] separators)
        {
            // A null expression is treated as empty and yields no tokens.
            this.Expression = expression ?? string.Empty;
            // An empty separator array makes IndexOfAny return -1, so the whole trimmed expression
            // becomes one token.
            _separators = separators;

            // Tokens are computed once here; assigning Expression later does not change Tokens.
            Split();
        }

        /// <summary>
        /// Gets or sets the expression to tokenize.
        /// </summary>
        /// <value>The expression.</value>
        public string Expression
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the result tokens.
        /// </summary>
        /// <value>The tokens.</value>
        public string[] Tokens
        {
            get
            {
                // A copy is returned, so callers cannot alter the token list or the cursor.
                return _tokenList.ToArray();
            }
        }

        /// <summary>
        /// Gets a value indicating whether [end of expression].
        /// </summary>
        /// <value><c>true</c> if [eos]; otherwise, <c>false</c>.</value>
        public bool Eos
        {
            get
            {
                // This is already true after construction when no tokens were produced.
                return _index >= _tokenList.Count;
            }
        }

        /// <summary>
        /// Splits the expression.
        /// </summary>
        private void Split()
        {
            _tokenList = new List<string>();

            int index = 0;
            int next = Expression.IndexOfAny(_separators, index);

            while (next >= 0)
            {
                // Adjacent separators leave blank text between them, which AddToken drops, so
                // "(a)" with '(' and ')' gives "(", "a", ")".
                AddToken(Expression.Substring(index, next - index), _tokenList);
                // Separator tokens are not trimmed, so a space used as a separator becomes a " "
                // token.
                _tokenList.Add(Expression.Substring(next, 1));

                index = next + 1;
                next = Expression.IndexOfAny(_separators, index);
            }

            // Here next is always -1, so the remaining tail is added whenever the expression is
            // non-empty; a blank tail is dropped by AddToken.
            if (next < Expression.Length - 1)
            {
                AddToken(Expression.Substring(index), _tokenList);
            }
        }

        /// <summary>
        /// Adds the token.
        /// </summary>
        /// <param name="token">The token.</param>
        /// <param name="tokenList">The token list.</param>
        private static void AddToken(string token, List<string> tokenList)
        {
            if (token != null)
            {
                token = token.Trim();
                if (token.Length > 0) tokenList.Add(token);
            }
        }

        /// <summary>
        /// Rewinds to the beginning of the expression.
        /// </summary>
        public void Rewind()
        {
            _index = 0;
        }

        /// <summary>
        /// Returns the current token or an empty strings. Moves forward.
        /// </summary>
        /// <returns>The next token.</returns>
        public string Get()
        {
            // At the end this keeps returning an empty string, and the cursor never moves past the
            // token count.
            string val = Peek();
            this.Seek();
            return val;
        }

        /// <summary>
        /// Returns the current token or an empty string. Doesn't moves forward.
        /// </summary>
        /// <returns>The next token.</returns>
        public string Peek()
        {
            if (this.Eos) return string.Empty;
            return _tokenList[_index];
        }

        /// <summary>
        /// Moves forward the internal cursor of next char.
        /// </summary>
        private bool Seek()
        {
            // Returns whether the end has been reached; Get ignores the result.
            if (this.Eos) return true;
            _index++;
            return this.Eos;
        }
    }
}
