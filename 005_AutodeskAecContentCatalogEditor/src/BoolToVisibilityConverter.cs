using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Autodesk.Aec.Content.CatalogEditor
{
    /// <summary>
    /// Converts a bool to a Visibility for column show/hide bindings; the inverse of
    /// VisibilityToBoolConverter. True maps to Visible and anything else to Collapsed.
    /// </summary>
    [ValueConversion(typeof(bool), typeof(Visibility))]
    public class BoolToVisibilityConverter : IValueConverter
    {
        public static readonly BoolToVisibilityConverter Instance = new BoolToVisibilityConverter();

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool? flag = value as bool?;
            return flag.HasValue && flag.Value ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is Visibility && (Visibility)value == Visibility.Visible;
        }
    }
}
