/*
 * Maps a workflow InArgument<bool> to a check state and back. Convert returns the first of these
 * that yields a bool: a Literal<bool>'s value, a VisualBasicValue<bool>'s text, then the
 * expression's ToString. A null argument, a missing expression or unparsable text reads as false.
 * ConvertBack wraps a bool in a new argument and returns null for anything else.
 */
using System;
using System.Activities;
using System.Activities.Expressions;
using Microsoft.VisualBasic.Activities;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    /// <summary>
    /// An InArgument&lt;bool&gt; shown as a check state: a literal gives its value, an expression
    /// its text read as True/False; anything else is unchecked.
    /// </summary>
    class BoolArgumentConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var argument = value as InArgument<bool>;
            if (argument != null && argument.Expression != null)
            {
                var literal = argument.Expression as Literal<bool>;
                if (literal != null)
                    return literal.Value;
                var expression = argument.Expression as VisualBasicValue<bool>;
                bool result;
                if (expression != null && bool.TryParse(expression.ExpressionText, out result))
                    return result;
                // Last resort for other expression kinds; bool.TryParse ignores case, so "TRUE"
                // and "true" both read as true.
                if (bool.TryParse(argument.Expression.ToString(), out result))
                    return result;
            }
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is bool)
                return new InArgument<bool>((bool)value);
            return null;
        }
    }
}
