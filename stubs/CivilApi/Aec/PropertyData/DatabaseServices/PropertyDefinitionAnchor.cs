// Stand-in for the civil layer's property data API: a property of the object the set's object is anchored to.
namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class PropertyDefinitionAnchor : PropertyDefinition
    {
        public PropertyDefinitionAnchor() { }
    }
}
