/*
 * Wraps true and false in SurveyProperty objects so a grid can offer them as a fixed pick-list,
 * and turns typed text back into a bool.
 */
using System;
using System.ComponentModel;

namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// A SurveyProperty holding true or false, chosen from a list.
    /// </summary>
    public class BooleanDataConverter : StringDataConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive, so the grid accepts only the two listed values.
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The list shows true first, then false.
            return new StandardValuesCollection(new SurveyProperty[] { new SurveyProperty(false, true), new SurveyProperty(false, false) });
        }

        protected override object ParseValue(string text)
        {
            // Boolean.Parse ignores case and throws on any other text; empty text never reaches
            // here, because the base ConvertFrom turns it into a null property first.
            return Boolean.Parse(text);
        }
    }
}
