/*
 * Converts between an InArgument<CrossSegmentType> and the display name a combo box shows; a
 * missing argument or expression displays as the All entry. ConvertBack, and Convert when an
 * expression exists, resolve text through ParseCrossSegmentType.
 */
using System;
using System.Activities;
using System.Globalization;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class SuperelevationArgumentConverterWithAll : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var inArgument = value as InArgument<CrossSegmentType>;
            if (inArgument == null || inArgument.Expression == null)
            {
                return CrossSegmentType.All.GetDisplayName();
            }

            // The expression's ToString text is matched as a name and then turned into its display
            // name, so stored text and shown text can differ.
            return ParseCrossSegmentType(inArgument.Expression.ToString()).GetDisplayName();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var segmentType = ParseCrossSegmentType(value as string);
            return new InArgument<CrossSegmentType>() { Expression = segmentType };
        }

        private CrossSegmentType ParseCrossSegmentType(string value)
        {
            foreach (var crossSegmentType in CrossSegmentType.All.GetAvailableSegmentTypesPlusAll())
            {
                if (crossSegmentType.GetDisplayName() == value || crossSegmentType.ToString() == value)
                {
                    return crossSegmentType;
                }
            }

            // Text that matches no entry by display name or by member name throws
            // ArgumentException instead of falling back to a default.
            throw new ArgumentException(string.Format("Unexpected argument, {0} is not in the list of CrossSegmentType", value));
        }
    }
}
