/*
 * Offers the choices listed in a property's CollectionString attribute as SurveyProperty values in
 * a grid drop-down. Every method looks the attribute up through Choices, so a property without one
 * gets no list and behaves like plain text.
 */
using System;
using System.ComponentModel;

namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// A SurveyProperty holding one of the texts its property's CollectionString lists.
    /// </summary>
    public class EnumStringConverter : StringDataConverter
    {
        /// <summary>
        /// The attribute is read from the property being edited, so the same converter gives each
        /// property its own list; without a context there is no list.
        /// </summary>
        private static CollectionStringAttribute Choices(ITypeDescriptorContext context)
        {
            if (context == null || context.PropertyDescriptor == null)
                return null;
            return context.PropertyDescriptor.Attributes[typeof(CollectionStringAttribute)] as CollectionStringAttribute;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return Choices(context) != null;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            CollectionStringAttribute choices = Choices(context);
            // A non-exclusive attribute lets the user type text that is not in the list.
            return choices != null && choices.Exclusive;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            CollectionStringAttribute choices = Choices(context);
            if (choices == null)
                return null;
            // Each choice is wrapped in a new non-null SurveyProperty holding its text, in
            // attribute order.
            SurveyProperty[] items = new SurveyProperty[choices.Values.Length];
            for (int i = 0; i < items.Length; i++)
                items[i] = new SurveyProperty(false, choices.Values[i]);
            return new StandardValuesCollection(items);
        }
    }
}
