/*
 * Mirrors SuperelevationArgumentConverterWithAll, but searches GetAvailableSegmentTypesPlusNone
 * and shows None for a missing argument or expression.
 */
using System;
using System.Activities;
using System.Globalization;
using Autodesk.SubassemblyComposer.WorkflowEngine;

namespace Autodesk.SubassemblyComposer.ActivityLibrary.PropertyEditor
{
    class SuperelevationArgumentConverterWithNone : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var inArgument = value as InArgument<CrossSegmentType>;
            if (inArgument == null || inArgument.Expression == null)
            {
                return CrossSegmentType.None.GetDisplayName(); // show none if expression is null only!    
            }
            return ParseCrossSegmentType(inArgument.Expression.ToString()).GetDisplayName();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Builds a new argument whose expression is a literal of the matched member; for
            // example, choosing None's display name stores an InArgument holding
            // CrossSegmentType.None, not null.
            var segmentType = ParseCrossSegmentType(value as string);
            return new InArgument<CrossSegmentType>() { Expression = segmentType };
        }

        private CrossSegmentType ParseCrossSegmentType(string value)
        {
            // A match on either the display name or the ToString text counts, so both text read
            // from a stored expression and text picked from the list resolve. Unmatched text
            // throws.
            foreach(var crossSegmentType in CrossSegmentType.None.GetAvailableSegmentTypesPlusNone())
            {
                if(crossSegmentType.GetDisplayName() == value || crossSegmentType.ToString() == value)
                {
                    return crossSegmentType;
                }
            }

            throw new ArgumentException(string.Format("Unexpected argument, {0} is not in the list of CrossSegmentType", value));
        }
    }
}
