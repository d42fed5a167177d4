using System;
using System.ComponentModel;
using Autodesk.Gis.Map.Survey.Resources;

namespace Autodesk.Gis.Map.Survey.UI.Utils
{
    /// <summary>
    /// Grid category whose name is a key of the survey string table, with the category's place
    /// among the categories.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class GlobalizedCategoryAttribute : CategoryAttribute
    {
        private int order;

        public GlobalizedCategoryAttribute(string key, int order) : base(key)
        {
            this.order = order;
        }

        public int Order
        {
            get { return order; }
        }

        protected override string GetLocalizedString(string value)
        {
            return LocalizedStrings.GetString(value);
        }
    }
}
