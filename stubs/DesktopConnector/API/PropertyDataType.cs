// Stand-in for the file-sync connector API: the data type of an item property.
namespace Autodesk.DesktopConnector.API
{
    public enum PropertyDataType
    {
        String,
        DateTime,
        Boolean
    }
}
