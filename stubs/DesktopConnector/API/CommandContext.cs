// Stand-in for the file-sync connector API: the items a command is asked for.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesktopConnector.API
{
    public class CommandContext
    {
        public CommandContext(ItemId parentFolderId, IEnumerable<ItemId> itemIds)
        {
            ParentFolderId = parentFolderId;
            ItemIds = itemIds?.ToList() ?? new List<ItemId>();
        }

        public ItemId ParentFolderId { get; }

        public IEnumerable<ItemId> ItemIds { get; }
    }
}
