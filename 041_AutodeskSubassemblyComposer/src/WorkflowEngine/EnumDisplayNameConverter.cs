/*
 * Maps enum values to and from their localized display texts for WPF bindings. GetEnumDisplayName
 * reflects on the enum member's field and returns the text of its EnumDisplayNameAttribute,
 * falling back to the member name. EnumGeneralConverter<T> uses it in both directions.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using System.Reflection;

namespace Autodesk.SubassemblyComposer.WorkflowEngine
{
    /// <summary>
    /// When writing WPF or XAML resource enumerator type, Implementation of the IValueConverter.
    /// </summary>
    public abstract class EnumDisplayNameConverter : IValueConverter
    {
        public abstract object Convert(object value, Type targetType, object parameter, CultureInfo culture);
        public abstract object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture);

        /// <summary>
        /// Gets the value of the EnumDisplayNameAttribute.
        /// </summary>
        /// <param name="enumObj">Need to get the display value of the Emun.</param>
        public static string GetEnumDisplayName(object enumObj)
        {
            // The field is looked up by the value's ToString, and only the first
            // EnumDisplayNameAttribute found is used.
            foreach (var attr in enumObj.GetType().GetField(enumObj.ToString()).GetCustomAttributes(false))
            {
                var displayAttr = attr as EnumDisplayNameAttribute;
                if (displayAttr != null)
                {
                    return displayAttr.DisplayName;
                }
            }
            return enumObj.ToString();
        }
    }

    public class EnumGeneralConverter<T> : EnumDisplayNameConverter where T : struct
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var origin = value as Enum;
            if (origin != null)
            {
                return GetEnumDisplayName(origin);
            }
            // Non-enum input, including null, converts to null.
            return null;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Does a linear search over every member of T, which must be an enum type. Display
            // names are compared exactly, the first match in Enum.GetValues order wins, and null
            // is returned when none matches.
            foreach (var enumObj in Enum.GetValues(typeof(T)))
            {
                var displayName = GetEnumDisplayName(enumObj);
                if (value.ToString() == displayName)
                {
                    return enumObj;
                }
            }
            return null;
        }
    }
}
