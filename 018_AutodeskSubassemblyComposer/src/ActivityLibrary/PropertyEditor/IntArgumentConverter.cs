/*
 * Converts between an InArgument<int> and the plain int a number control edits. An argument whose
 * expression is not a Literal<int> shows as null.
 */
using System;
using System.Activities;
using System.Activities.Expressions;
using System.Windows.Data;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class IntArgumentConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(value != null)
            {
                var literal = (value as InArgument<int>).Expression as Literal<int>;
                if(literal != null)
                {
                    return literal.Value;
                }
            }
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(value != null)
            {
                // The value must be a boxed int. Assigning it uses the implicit
                // int-to-Activity<int> conversion, which yields a Literal<int>, so Convert can
                // read back what this writes: 3 goes out and comes back as 3.
                return new InArgument<int>() { Expression = (int)value };
            }
            return null;
        }
    }
}
