// Stand-in for the civil layer's property data API: a property read from a location on the object.
namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class PropertyDefinitionLocation : PropertyDefinition
    {
        public PropertyDefinitionLocation() { }
    }
}
