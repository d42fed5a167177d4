// Stand-in for the civil layer's property data API: a property read from the project the drawing belongs to.
namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class PropertyDefinitionProject : PropertyDefinition
    {
        public PropertyDefinitionProject() { }
    }
}
