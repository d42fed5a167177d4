// Stand-in for the civil layer's property data API: the drawing's property set definitions by name.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class DictionaryPropertySetDefinitions : Autodesk.Aec.DatabaseServices.Dictionary
    {
        public DictionaryPropertySetDefinitions(Database database) : base(database, "AEC_PROPERTY_SET_DEFS") { }
    }
}
