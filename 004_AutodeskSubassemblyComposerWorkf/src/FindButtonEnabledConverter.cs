/*
 * Enables a Find button through a multi-binding when either the search text (values[0]) or the
 * search type (values[1]) is a non-empty string. A value that is not a string counts as empty. The
 * conversion only runs one way.
 */
using System;
using System.Windows.Data;

namespace Autodesk.SubassemblyComposer.WorkflowEditorUI
{
    internal class FindButtonEnabledConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var findStr = values[0] as string;
            var findType = values[1] as string;
            return !string.IsNullOrEmpty(findStr) || !string.IsNullOrEmpty(findType);
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
