// Stand-in for the file-sync connector API: an item property a drive offers.
namespace Autodesk.DesktopConnector.API
{
    public class PropertyDefinition
    {
        public string Id { get; internal set; }

        public string DisplayName { get; internal set; }

        public PropertyDataType DisplayDataType { get; internal set; }

        public PropertyDataType ValueDataType { get; internal set; }

        public string FormatString { get; internal set; }
    }
}
