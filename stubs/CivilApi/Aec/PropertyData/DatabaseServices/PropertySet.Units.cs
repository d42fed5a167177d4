// Stand-in for the civil layer's property data API: a property's value read or written together with its unit kind.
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

        /// <summary>Writes the value given in the unit kind given (the stand-in keeps values as given: the kind must be the property's).</summary>
        public void SetAt(int id, object value, Autodesk.AutoCAD.DatabaseServices.UnitType unitType)
        {
            var def = Definition?.DefinitionById(id) ?? throw new Exception(ErrorStatus.KeyNotFound);
            if (unitType != def.UnitType && def.UnitType != Autodesk.AutoCAD.DatabaseServices.UnitType.Unitless)
                throw new Exception(ErrorStatus.InvalidInput, def.Name + " is not measured in " + unitType + ".");
            SetAt(id, value);
        }
    }
}
