// Stand-in for the host CAD program's API: the draw order of a block's entities (the block's own entity order).
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public partial class DrawOrderTable : DBObject
    {
        public DrawOrderTable() { }

        [DrawingField] internal ObjectId blockId;

        private BlockTableRecord Block => database?.Find(blockId.OldId) as BlockTableRecord;

        /// <summary>The block's entities, bottom first.</summary>
        public ObjectIdCollection GetFullDrawOrder(byte honorSortentsMask)
        {
            var ids = new ObjectIdCollection();
            if (Block != null)
                foreach (var entity in Block.Entities())
                    ids.Add(entity.ObjectId);
            return ids;
        }

        /// <summary>Moves the entities, in their order, to just above the target.</summary>
        public void MoveAbove(ObjectIdCollection entityIds, ObjectId targetId)
        {
            AssertWriteEnabled();
            var order = Block.entities;
            var moving = entityIds.Cast<ObjectId>().Select(id => id.OldId).ToList();
            var moved = order.Where(id => moving.Contains(id.OldId)).ToList();
            order.RemoveAll(id => moving.Contains(id.OldId));
            int at = order.FindIndex(id => id.OldId == targetId.OldId);
            order.InsertRange(at < 0 ? order.Count : at + 1, moved);
        }
    }
}
