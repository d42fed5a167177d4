using System;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    /// <summary>
    /// The data type of a parameter type's display name (Double, Grade, an enumeration group, ...);
    /// null for an empty or unknown name.
    /// </summary>
    class VariableTypeDisplayName2TypeConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var displayName = value as string;
            if (string.IsNullOrEmpty(displayName))
                return null;
            try
            {
                return ParameterTypeRegister.GetDataTypeByDisplayName(displayName);
            }
            catch (NotSupportedException)
            {
                return null;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
