/*
 * Three WPF value converters for bindings. One picks an icon path for an export tree item, one
 * negates a bool in both directions, and one turns a bool into Visible or Collapsed.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Autodesk.Civil.AeccExportToDwgDgn
{
    class LayoutImageConverter : IValueConverter
    {
        public object Convert(object o, Type type, object parameter, CultureInfo culture)
        {
            // A value that is not a tree item gives null, so the bound image shows nothing. A
            // top-level item gets the drawing icon, and a child gets the model or sheet icon by
            // its IsModelSpace flag.
            if (o is Autodesk.Civil.AeccExportToDwgDgn.ViewModel.ExportTreeViewItem)
                if (((Autodesk.Civil.AeccExportToDwgDgn.ViewModel.ExportTreeViewItem)o).TopLevel)
                    return @"..\Images\AcadDWGAssoc.ico";
                else
                {
                    if (((Autodesk.Civil.AeccExportToDwgDgn.ViewModel.ExportTreeViewItem)o).IsModelSpace)
                        return @"..\Images\AcadModel.ico";
                    else
                        return @"..\Images\AcadSheet.ico";
                }
            else
                return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // One-way only: pushing a value back through this converter throws.
            throw new NotSupportedException();
        }

    }
    internal class BooleanInvertorConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The cast throws unless the bound value is a bool. Convert and ConvertBack both
            // negate, so a two-way binding round-trips.
            bool boolInput = (bool)value;
            return (!boolInput);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool boolInput = (bool)value;
            return (!boolInput);
        }
    }

    internal class BooleanToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            // False maps to Collapsed rather than Hidden, so the element gives up its layout
            // space.
            return ((bool)value) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
