/*
 * Maps PointGeometryType values to display names and back. Each direction is memoized in a static
 * dictionary that every instance shares. ConvertBack returns null for text matching no display
 * name.
 */
using System;
using Autodesk.SubassemblyComposer.WorkflowEngine;
using System.Collections.Generic;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class PointGeometryTypeConverter : EnumDisplayNameConverter
    {
        private static Dictionary<PointGeometryType, string> _cachedEnum2DisplayName = new Dictionary<PointGeometryType, string>();
        private static Dictionary<string, PointGeometryType> _cachedDisplayName2Enum = new Dictionary<string, PointGeometryType>();

        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The value must be a boxed PointGeometryType, because the unboxing cast accepts no
            // other type.
            var pointGeometryType = (PointGeometryType)value;
            if(_cachedEnum2DisplayName.ContainsKey(pointGeometryType))
            {
                return _cachedEnum2DisplayName[pointGeometryType];
            }
            else
            {
                var result = GetEnumDisplayName(pointGeometryType);
                _cachedEnum2DisplayName.Add(pointGeometryType, result);
                return result;
            }
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            string input = value.ToString();
            if(_cachedDisplayName2Enum.ContainsKey(input))
            {
                return _cachedDisplayName2Enum[input];
            }
            // On a miss, this scans members in declaration order, caching each name it passes and
            // stopping at the first match, so later members get cached by a later miss. When two
            // members share a display name, the earlier one is stored and returned.
            foreach(PointGeometryType pointGeometryType in Enum.GetValues(typeof(PointGeometryType)))
            {
                string displayName = GetEnumDisplayName(pointGeometryType);
                if(!_cachedDisplayName2Enum.ContainsKey(displayName))
                {
                    _cachedDisplayName2Enum.Add(displayName, pointGeometryType);
                }

                if(input.Equals(displayName))
                {
                    return pointGeometryType;
                }
            }

            return null;
        }
    }
}
