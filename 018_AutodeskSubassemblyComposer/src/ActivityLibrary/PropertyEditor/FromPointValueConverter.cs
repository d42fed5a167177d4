using System;
using System.Activities;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    /// <summary>
    /// True when the point's FromPoint names a point, so a link can be made from it; a point placed
    /// from the origin has nothing to link from.
    /// </summary>
    class FromPointValueConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var inArgument = value as InArgument<string>;
            return inArgument != null && inArgument.Expression != null && !string.IsNullOrEmpty(inArgument.Expression.ToString());
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
