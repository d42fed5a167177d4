// Stand-in for the civil layer's property data API: the drawing's property data formats by name; "Standard" is always there.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class DictionaryPropertyDataFormat : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryPropertyDataFormat(Database database) : base(database, "AEC_PROPERTY_FORMAT_DEFS")
        {
            var dict = Open(false);
            if (!dict.Contains("Standard"))
            {
                dict.UpgradeOpen();
                dict.SetAt("Standard", new PropertyDataFormat { Name = "Standard" });
            }
        }
    }
}
