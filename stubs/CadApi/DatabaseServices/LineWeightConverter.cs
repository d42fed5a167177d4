// Stand-in for the host CAD program's API: text for a line weight ("ByLayer", "0.25 mm", ...).
using System.ComponentModel;
using System.Globalization;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class LineWeightConverter : TypeConverter
    {
        public new string ConvertToString(object value)
        {
            if (!(value is LineWeight lw))
                return base.ConvertToString(value);
            switch (lw)
            {
                case LineWeight.ByLayer: return "ByLayer";
                case LineWeight.ByBlock: return "ByBlock";
                case LineWeight.ByLineWeightDefault: return "Default";
                default: return ((int)lw / 100.0).ToString("0.00", CultureInfo.InvariantCulture) + " mm";
            }
        }
    }
}
