using System;
using System.Activities;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    /// <summary>
    /// The type of the variable an OutArgument (the variable set) refers to; null when none is chosen.
    /// </summary>
    class VariableName2VariableTypeConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var argument = value as Argument;
            return argument == null ? null : argument.ArgumentType;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
