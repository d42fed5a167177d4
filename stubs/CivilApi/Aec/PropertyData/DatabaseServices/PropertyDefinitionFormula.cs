// Stand-in for the civil layer's property data API: a property computed by a formula from other properties.
namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class PropertyDefinitionFormula : PropertyDefinition
    {
        public PropertyDefinitionFormula() { }
    }
}
