/*
 * Fetches an item's folder contents from the Desktop Connector service on a thread-pool thread,
 * storing the service and item so that GetChildren needs no arguments and can be passed as the
 * task's delegate.
 */
using Autodesk.DesktopConnector.API;
using System.Threading.Tasks;

namespace AeccDriveWrapper
{
    class GetChildrenHelper
    {
        DesktopConnectorService mService;
        Item mItem;

        public GetChildrenHelper(DesktopConnectorService service, Item item)
        {
            mService = service;
            mItem = item;
        }

        public System.Collections.Generic.IEnumerable<Item> GetChildren()
        {
            return mService.GetFolderContents(mItem.Id);
        }

        public static Task<System.Collections.Generic.IEnumerable<Item>> CreateTask(DesktopConnectorService service, Item item)
        {
            // Task.Run takes this method group as a function that returns a value, so the task's
            // result is the sequence GetFolderContents returns.
            return Task.Run(new GetChildrenHelper(service, item).GetChildren);
        }
    }
}
