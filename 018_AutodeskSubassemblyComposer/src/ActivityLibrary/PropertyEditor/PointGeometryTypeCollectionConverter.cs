/*
 * Turns an array of enum values into a sorted, duplicate-free list of display names for a combo
 * box's items. The list is built on first use and then reused. ConvertBack is not supported.
 */
using System;
using System.Collections.Generic;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class PointGeometryTypeCollectionConverter : EnumDisplayNameConverter
    {
        /// <summary>
        /// The cache is held per instance; once set, it is returned for any later non-null array,
        /// whatever that array contains.
        /// </summary>
        private List<string> _cachedResult;

        public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var enumArray = value as Array;
            if(enumArray == null) return null;
            if(_cachedResult != null) return _cachedResult;
            else
            {
                CacheDisplayNameStrings(enumArray);
                return _cachedResult;
            }
        }

        private void CacheDisplayNameStrings(Array enumArray)
        {
            _cachedResult = new List<string>();
            foreach(var item in enumArray)
            {
                var converted = GetEnumDisplayName(item);
                // Values that share a display name add it only once; for example, two members that
                // GetEnumDisplayName both names "A" yield a single "A".
                if(!_cachedResult.Contains(converted))
                    _cachedResult.Add(converted);
            }
            _cachedResult.Sort();
        }

        public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
