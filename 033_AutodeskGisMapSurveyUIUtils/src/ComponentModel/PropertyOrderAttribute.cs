using System;

namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// Position of a property in the grid; PropertySorterConverter sorts by it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyOrderAttribute : Attribute
    {
        private int order;

        public PropertyOrderAttribute(int order)
        {
            this.order = order;
        }

        public int Order
        {
            get { return order; }
        }
    }
}
