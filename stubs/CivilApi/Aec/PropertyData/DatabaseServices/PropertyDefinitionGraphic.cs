// Stand-in for the civil layer's property data API: a property holding an image.
namespace Autodesk.Aec.PropertyData.DatabaseServices
{
    public class PropertyDefinitionGraphic : PropertyDefinition
    {
        public PropertyDefinitionGraphic() { }
    }
}
