/*
 * Converts Grade and Slope arguments to and from editable text. ConvertBack parses the text and
 * stores the number in a Visual Basic expression of the form new Grade(n) or new Slope(n). Convert
 * reverses this: TextOf recognises that form and formats the number with the type's
 * FormatAsString. An expression of any other form shows as its raw text.
 */
using System;
using System.Activities;
using System.Globalization;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Microsoft.VisualBasic.Activities;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    /// <summary>
    /// A Slope or Grade value as the text the user types: "2.00%" is a grade, "2:1" a slope. The
    /// argument holds the expression that builds the value, as parameters write it.
    /// </summary>
    class VariableValueTextConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var grade = value as InArgument<Grade>;
            if (grade != null)
                return TextOf(grade.Expression as VisualBasicValue<Grade>, typeof(Grade));
            var slope = value as InArgument<Slope>;
            if (slope != null)
                return TextOf(slope.Expression as VisualBasicValue<Slope>, typeof(Slope));
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var text = value as string;
            double number;
            if (string.IsNullOrEmpty(text))
                return null;
            // Grade is tried before Slope, so text that both parsers accept becomes a grade.
            if (BaseTypeInfo.TryParse(text, typeof(Grade), out number))
                return new InArgument<Grade>(new VisualBasicValue<Grade>(ExpressionOf("Grade", number)));
            if (BaseTypeInfo.TryParse(text, typeof(Slope), out number))
                return new InArgument<Slope>(new VisualBasicValue<Slope>(ExpressionOf("Slope", number)));
            return null;
        }

        private static string ExpressionOf(string typeName, double number)
        {
            // Invariant culture keeps the decimal point a period because the result is code, not
            // display text; 0.5 gives new Slope(0.5) in any culture.
            return string.Format("new {0}({1})", typeName, number.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>"new Grade(0.02)" shows as the grade's own text; another expression as written.</summary>
        private static string TextOf<T>(VisualBasicValue<T> expression, Type type)
        {
            if (expression == null)
                return null;
            var text = expression.ExpressionText.Trim();
            var prefix = "new " + type.Name + "(";
            double number;
            // For "new Grade(0.02)" the prefix "new Grade(" is 10 characters, and dropping the
            // closing parenthesis leaves "0.02" to parse. The prefix match ignores case, but the
            // parenthesis must end the trimmed text.
            if (text.StartsWith(prefix, StringComparison.OrdinalIgnoreCase) && text.EndsWith(")") &&
                double.TryParse(text.Substring(prefix.Length, text.Length - prefix.Length - 1), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return type == typeof(Grade) ? new Grade(number).FormatAsString() : new Slope(number).FormatAsString();
            }
            return text;
        }
    }
}
