/*
 * Used as a type converter, this makes a grid list an object's properties in a fixed order.
 * GetProperties tags each property with its PropertyOrder number, or Int32.MaxValue when it has
 * none, sorts these pairs, and then reorders the descriptor collection by the sorted names.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// Gives a grid the properties of an object in PropertyOrder order; properties without an order
    /// come last, and equal orders go by name.
    /// </summary>
    public class PropertySorterConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// Returning true makes the grid call GetProperties to expand the object.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            // The attribute filter from the grid is applied before sorting, so only properties
            // that pass it are ordered.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(value, attributes);
            List<KeyValuePair<int, string>> orderedProperties = new List<KeyValuePair<int, string>>();
            foreach (PropertyDescriptor pd in pdc)
            {
                PropertyOrderAttribute poa = pd.Attributes[typeof(PropertyOrderAttribute)] as PropertyOrderAttribute;
                // Int32.MaxValue puts properties without an order after every ordered one.
                orderedProperties.Add(new KeyValuePair<int, string>(poa == null ? Int32.MaxValue : poa.Order, pd.Name));
            }
            orderedProperties.Sort(delegate (KeyValuePair<int, string> a, KeyValuePair<int, string> b)
            {
                int byOrder = a.Key.CompareTo(b.Key);
                // Ties go by ordinal name. For example, Beta (order 2), Alpha (no order) and Gamma
                // (order 1) come out as Gamma, Beta, Alpha.
                return byOrder != 0 ? byOrder : String.CompareOrdinal(a.Value, b.Value);
            });
            string[] names = new string[orderedProperties.Count];
            for (int i = 0; i < names.Length; i++)
                names[i] = orderedProperties[i].Value;
            // Sort returns a new collection in the order of the names given.
            return pdc.Sort(names);
        }
    }
}
