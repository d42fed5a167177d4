/*
 * Binds an InArgument<string> to editable text. Convert shows the expression's ToString, or null
 * when there is none; ConvertBack returns null for null or empty text instead of an empty
 * argument.
 */
using System;
using System.Activities;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    /// <summary>
    /// An InArgument&lt;string&gt; shown as its expression text; empty text clears the argument.
    /// </summary>
    class StringArgumentConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var inArgument = value as InArgument<string>;
            if (inArgument != null && inArgument.Expression != null)
                return inArgument.Expression.ToString();
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var text = value as string;
            if (string.IsNullOrEmpty(text))
                return null;
            // The string converts implicitly to a literal activity, so the text is stored as a
            // constant value.
            return new InArgument<string>() { Expression = text };
        }
    }
}
