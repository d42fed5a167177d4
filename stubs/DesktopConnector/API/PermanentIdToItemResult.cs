// Stand-in for the file-sync connector API: the item a permanent id resolves to.
namespace Autodesk.DesktopConnector.API
{
    public class PermanentIdToItemResult
    {
        public string PermanentId { get; internal set; }

        public Result Result { get; internal set; }

        public Item Item { get; internal set; }
    }
}
