/*
 * Converts between WPF Visibility and bool for bindings: Visible maps to true, and true maps back
 * to Visible.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Autodesk.Aec.Content.CatalogEditor
{
    [ValueConversion(typeof(System.Windows.Visibility), typeof(bool))]
    public class VisibilityToBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The unboxing cast throws if value is null or not a Visibility; Hidden and Collapsed
            // both give false.
            System.Windows.Visibility vm = (System.Windows.Visibility)value;


            return vm == System.Windows.Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool? flag = value as bool?;
            if (flag.HasValue && flag.Value)
            {
                return System.Windows.Visibility.Visible;
            }

            // false, null or a non-bool value gives Hidden, which keeps the element's layout
            // space, rather than Collapsed.
            return System.Windows.Visibility.Hidden;
        }
    }
}
