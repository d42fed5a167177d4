using System;
using System.Globalization;

namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// A SurveyProperty holding a whole number.
    /// </summary>
    public class IntDataConverter : StringDataConverter
    {
        protected override object ParseValue(string text)
        {
            return Int32.Parse(text, NumberStyles.Integer, NumberFormatInfo.InvariantInfo);
        }
    }
}
