// Stand-in for the civil layer's property data API: a named format for showing property values.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public partial class PropertyDataFormat : DBObject
    {
        public PropertyDataFormat() { }

        public string Name { get; set; } = string.Empty;
        public int Precision { get; set; } = 3;
    }
}
