/*
 * Evaluates arithmetic text containing + - * / and parentheses to a double. getTokens splits the
 * text into number tokens and single-character operator tokens. Eval first replaces each
 * parenthesised group with the result of a recursive Eval on its contents. It then folds * and /
 * from left to right, then + and -, so multiplication and division bind tighter than addition and
 * subtraction. Numbers are read with double.Parse, so their accepted format follows the current
 * culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace AeccTraverseEditor
{
	internal class MathExpressionParser
	{
        /// <summary>
        /// _operators and _operations are parallel arrays: the index of an operator string selects
        /// its lambda, e.g. "/" at index 2 picks a1 / a2.
        /// </summary>
        string[] _operators = { "-", "+", "/", "*" };
        Func<double, double, double>[] _operations = {
            (a1, a2) => a1 - a2,
            (a1, a2) => a1 + a2,
            (a1, a2) => a1 / a2,
            (a1, a2) => a1 * a2
        };

        public double Eval(string mathExpression)
        {
			string text = mathExpression;
			// Collapses doubled signs, e.g. 5--3 becomes 5+3 and 5+-3 becomes 5-3.
			text = text.Replace("++", "+");
			text = text.Replace("+-", "-");
			text = text.Replace("-+", "-");
			text = text.Replace("--", "+");

            List<string> tokens = getTokens(text);

            // Empty or whitespace-only input evaluates to 0, because getTokens trims the text
            // first.
            if (tokens.Any() == false)
                return 0;

            // A leading sign gets a 0.0 operand in front, so -5+2 is evaluated as 0.0-5+2 = -3.
            if ( (tokens[ 0 ] == "+") || (tokens[ 0 ]== "-" ) )
            {
                tokens.Insert( 0, "0.0" );
            }

            List<string> subHolder = new List<string>();

            int i = 0;
            while (i < tokens.Count())
            {
                string token = tokens[i];

                if (token == "(")
                {
                    // getSubExpression moves i past the matching ')' and the whole group is
                    // replaced by its value, e.g. 2*(3+4) becomes 2, *, 7.
                    string subExpr = getSubExpression(tokens, ref i);
                    subHolder.Add(Eval(subExpr).ToString());
                 }
                else if (token == ")")
                {
                    // A ')' reached here has no opening '(', because matched pairs have already
                    // been consumed by getSubExpression.
                    throw new ArgumentException("Mis-matched parentheses in expression");
                }
                else
                {
                    subHolder.Add(token);
                     i++;
                }
            }

            tokens = subHolder;

            // A single remaining token, e.g. "7", is parsed and returned directly.
            if (tokens.Count == 1)
                return double.Parse(tokens[0]);

            List<string> muldiv = new List<string>();

            for (i = 0; i < tokens.Count; )
            {
                string token = tokens[i];

                if (token == "*" || token == "/")
                {
                    // The operator combines the last kept value with the next token and overwrites
                    // that value in place, so 8/2*3 folds left to right to 12.
                    double leftVal = double.Parse(muldiv.Last());
                    double rightVal = double.Parse(tokens[i + 1]);
                    var operation = _operations[_operators.ToList().IndexOf(token)];
                    // Division by an exact zero right operand throws instead of producing
                    // infinity.
                    if (rightVal == 0 && token == "/")
                        throw new System.DivideByZeroException();
                    muldiv[muldiv.Count - 1] = operation(leftVal, rightVal).ToString();
                    i += 2;   // skip the operator & right operand
                }
                else
                {
                    muldiv.Add(token);
                    i++;
                }
            }

            tokens = muldiv;

            if (tokens.Count == 1)
                return double.Parse(tokens[0]);

            List<string> addSub = new List<string>();

            for (i = 0; i < tokens.Count; )
            {
                string token = tokens[i];

                // The same in-place fold is used for + and -, so 10-4+1 gives 7, not 5.
                if (token == "+" || token == "-")
                {
                    double leftVal = double.Parse(addSub.Last());
                    double rightVal = double.Parse(tokens[i + 1]);
                    var operation = _operations[_operators.ToList().IndexOf(token)];
                    addSub[addSub.Count - 1] = operation(leftVal, rightVal).ToString();
                    i += 2;
                }
                else
                {
                    addSub.Add(token);
                    i++;
                }
            }

            tokens = addSub;

            if ( tokens.Count == 1 )
                return double.Parse(tokens[0]);

            // More than one token left means two operands had no operator between them; e.g. 2(3)
            // leaves 2 and 3 and ends here.
            throw new ArgumentException("Invalid Expression.");
		}

		/// <summary>
		/// Starting at the '(' found at index, collects tokens up to its matching ')' by tracking
		/// the nesting depth. It leaves index just past that ')' and returns the inner tokens
		/// joined without spaces; e.g. tokens (,1,+,(,2,),) give 1+(2).
		/// </summary>
		private string getSubExpression(List<string> tokens, ref int index)
		{
			StringBuilder subExpr = new StringBuilder();
			int level = 1;

			index++;
			while (index < tokens.Count && level > 0)
			{
				string token = tokens[index];

				if (tokens[index] == "(")
                {
                    level++;
                }
                if (tokens[index] == ")")
                {
                    level--;
                }

                if (level > 0)
                {
                    subExpr.Append(token);
                }

                index++;
            }

            // Running out of tokens while still nested, e.g. with (1+2, throws.
            if (level > 0)
            {
                throw new ArgumentException("Mis-matched parentheses in expression");
            }

            return subExpr.ToString();
        }

        /// <summary>
        /// Each of ( ) * / + - becomes its own token, and every run of other characters becomes one
        /// token. Only the ends of the text are trimmed, so inner spaces stay inside the tokens.
        /// E.g. "12.5*(3-1)" gives 12.5, *, (, 3, -, 1, ).
        /// </summary>
        internal static List<string> getTokens(string expression)
        {
            string operators = "()*/+-";

            List<string> tokens = new List<string>();
            StringBuilder sb = new StringBuilder();

            string expr = expression.Trim();

            for (int i = 0; i < expr.Length; i++)
            {
                char c = expr[i];

                if (operators.IndexOf(c) >= 0)
                {
                    if (sb.Length > 0)
                    {
                        tokens.Add(sb.ToString());
                        sb.Length = 0;
                    }

                    tokens.Add(c.ToString());
                }
                else
                {
                    sb.Append(c);
                }
            }
            if (sb.Length > 0)
            {
                tokens.Add(sb.ToString());
            }

            return tokens;
        }
	}
}
