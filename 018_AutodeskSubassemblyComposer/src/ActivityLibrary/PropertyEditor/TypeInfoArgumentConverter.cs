/*
 * Converts a double InArgument to the text of a parameter text box and back. T picks how numbers
 * are displayed: as a Grade or Slope string, or not at all. Convert first tries to read the
 * expression text as a double and format it for T. If that gives nothing, it shows the text of a
 * VisualBasicValue expression, and otherwise it returns UnsetValue. ConvertBack tries a plain
 * number, then Grade text, then Slope text, and finally stores the input as a Visual Basic
 * expression.
 */
using System;
using System.Activities;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using Microsoft.VisualBasic.Activities;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    /// <summary>
    /// Value converter between InArgument&lt;double&gt; and string
    /// </summary>
    internal class TypeInfoArgumentConverter<T> : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                var parameterValueArgument = value as InArgument<double>;

                // double.TryParse uses the current culture, so the decimal separator follows the
                // user's locale.
                if (double.TryParse(parameterValueArgument.Expression.ToString(), out double parameterValue))
                {
                    var inArgumentStr = string.Empty;

                    // For any T other than Grade or Slope, the string stays empty, and a numeric
                    // literal is not shown as a number.
                    if (typeof(T) == typeof(Grade))
                    {
                        inArgumentStr = Grade.FormatAsString((Grade)parameterValue);
                    }
                    else if (typeof(T) == typeof(Slope))
                    {
                        inArgumentStr = Slope.FormatAsString((Slope)parameterValue);
                    }

                    if (!string.IsNullOrEmpty(inArgumentStr))
                    {
                        return inArgumentStr;
                    }
                }

                // This branch is reached for expressions whose text is not a number, or when
                // formatting produced empty text; it shows formulas as typed.
                if (parameterValueArgument.Expression is VisualBasicValue<double> vbValue)
                {
                    return vbValue.ExpressionText;
                }
            }

            // UnsetValue tells the binding that no value was produced, so the text box falls back
            // to its default instead of displaying anything.
            return DependencyProperty.UnsetValue;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null)
            {
                if (value is string)
                {
                    // Order matters here. Plain numbers win, then Grade is tried before Slope
                    // regardless of T, so text that both could read is stored as a grade value.
                    if (double.TryParse(value as string, out var result))
                    {
                        return new InArgument<double>()
                        {
                            Expression = result
                        };
                    }
                    else if (Grade.TryParse(value as string, out result, null))
                    {
                        return new InArgument<double>()
                        {
                            Expression = result
                        };
                    }
                    else if (Slope.TryParse(value as string, out result, null))
                    {
                        return new InArgument<double>()
                        {
                            Expression = result
                        };
                    }
                    else
                    {
                        // Text that no parser accepts, such as a formula over other parameters,
                        // becomes a Visual Basic expression evaluated later.
                        return new InArgument<double>(new VisualBasicValue<double>() { ExpressionText = value as string });
                    }
                }
            }
            // A null or non-string value leaves the property without an argument.
            return null;
        }
    }
}
