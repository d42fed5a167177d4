// Stand-in for the host CAD program's API: putting entities in a given draw order among themselves.
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class DrawOrderTable
    {
        /// <summary>Orders the entities as listed (first drawn first), keeping the places they held among the others.</summary>
        public void SetRelativeDrawOrder(ObjectIdCollection entityIds)
        {
            AssertWriteEnabled();
            var order = Block.entities;
            var wanted = entityIds.Cast<ObjectId>().Where(id => order.Any(o => o.OldId == id.OldId)).ToList();
            var slots = order.Select((id, i) => (id, i)).Where(x => wanted.Any(w => w.OldId == x.id.OldId)).Select(x => x.i).ToList();
            for (int k = 0; k < slots.Count; k++)
                order[slots[k]] = order.First(o => o.OldId == wanted[k].OldId);
        }
    }
}
