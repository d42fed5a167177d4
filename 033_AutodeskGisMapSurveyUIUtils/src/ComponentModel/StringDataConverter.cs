using System;
using System.ComponentModel;
using System.Globalization;

namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// Shows a SurveyProperty as its text and makes a new one from typed text; empty text gives a
    /// null property.
    /// </summary>
    public class StringDataConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text == null)
                return base.ConvertFrom(context, culture, value);
            if (text.Length == 0)
                return new SurveyProperty(true, null);
            return new SurveyProperty(false, ParseValue(text));
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                SurveyProperty svProp = value as SurveyProperty;
                return svProp == null ? String.Empty : svProp.ToString();
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// The value a typed text stands for; throws where the text is not one.
        /// </summary>
        protected virtual object ParseValue(string text)
        {
            return text;
        }
    }
}
