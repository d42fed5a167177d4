// Stand-in for the civil layer's property data API: a value written out by a property data format.
using System;
using System.Globalization;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public partial class PropertyDataFormat
    {
        /// <summary>
        /// The value as text: numbers with the format's precision (invariant culture), true/false
        /// as "True"/"False", others as they print; null as an empty text. With useUnits, areas
        /// and volumes carry " sq" and " cu" after them.
        /// </summary>
        public string FormatObjectExtend(object value, UnitType unitType, bool useUnits)
        {
            if (value == null)
                return string.Empty;
            string text;
            switch (value)
            {
                case double d: text = d.ToString("F" + Math.Max(0, Precision), CultureInfo.InvariantCulture); break;
                case float f: text = ((double)f).ToString("F" + Math.Max(0, Precision), CultureInfo.InvariantCulture); break;
                case bool b: text = b ? "True" : "False"; break;
                default: text = Convert.ToString(value, CultureInfo.InvariantCulture); break;
            }
            if (useUnits && unitType == UnitType.Area)
                text += " sq";
            else if (useUnits && unitType == UnitType.Volume)
                text += " cu";
            return text;
        }
    }
}
