// Stand-in for the file-sync connector API: one property value of one item.
namespace Autodesk.DesktopConnector.API
{
    public class PropertyValue
    {
        public string PropertyDefinitionId { get; internal set; }

        public string RelativePath { get; internal set; }

        public object Value { get; internal set; }

        public string DisplayValue { get; internal set; }
    }
}
