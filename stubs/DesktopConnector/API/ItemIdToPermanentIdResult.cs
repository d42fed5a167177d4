// Stand-in for the file-sync connector API: the permanent id an item id resolves to.
namespace Autodesk.DesktopConnector.API
{
    public class ItemIdToPermanentIdResult
    {
        public ItemId ItemId { get; internal set; }

        public Result Result { get; internal set; }

        public string PermanentId { get; internal set; }
    }
}
