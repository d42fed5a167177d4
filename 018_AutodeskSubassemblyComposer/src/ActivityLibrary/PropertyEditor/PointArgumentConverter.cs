/*
 * Converts between an InArgument<string> for a point and the text a point combo box shows.
 */
using System;
using System.Activities;
using Autodesk.SubassemblyComposer.ActivityLibrary.Resources;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class PointArgumentConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(value != null)
            {
                var inArgument = value as InArgument<string>;
                if(inArgument != null && inArgument.Expression != null)
                {
                    return inArgument.Expression.ToString();
                }
            }
            // A null value, a value that is not an InArgument<string>, or one with no expression
            // all display as the origin entry.
            return GlobleString.String_Origin;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(string.IsNullOrEmpty(value as string) || (value as string).Equals(GlobleString.String_Origin))
            {
                // Selecting the origin entry, or clearing the text, stores null, so the origin
                // entry and an unset argument map to each other in both directions.
                return null;
            }
            else
            {
                return new InArgument<string>() { Expression = value as string };
            }
        }
    }
}
