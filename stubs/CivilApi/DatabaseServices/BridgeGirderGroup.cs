// Stand-in for the civil layer: a group of bridge girders.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgeGirderGroup : BridgeStructure
    {
        public BridgeGirderGroup() { }

        public override BridgeStructureType BridgeStructureType => BridgeStructureType.GirderGroup;

        public ObjectIdCollection GetGirderIds()
        {
            var ids = new ObjectIdCollection();
            var id = ObjectId;
            foreach (var girder in DrawingObjects.Where<BridgeGirder>(Database, g => g.GirderGroupId == id))
                ids.Add(girder.ObjectId);
            return ids;
        }
    }
}
