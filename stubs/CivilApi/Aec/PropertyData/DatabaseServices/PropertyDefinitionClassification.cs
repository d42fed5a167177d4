// Stand-in for the civil layer's property data API: a property read from a classification of the object.
namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class PropertyDefinitionClassification : PropertyDefinition
    {
        public PropertyDefinitionClassification() { }
    }
}
