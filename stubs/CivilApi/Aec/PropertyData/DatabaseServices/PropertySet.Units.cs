// Stand-in for the civil layer's property data API: a property's value read together with its unit kind.
using Autodesk.AutoCAD.Runtime;

namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public partial class PropertySet
    {
        public PropertyValueUnitPair GetValueAndUnitAt(int id)
        {
            var def = Definition?.DefinitionById(id) ?? throw new Exception(ErrorStatus.KeyNotFound);
            return new PropertyValueUnitPair(GetAt(id), def.UnitType);
        }
    }
}
