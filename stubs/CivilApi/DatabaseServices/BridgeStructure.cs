// Stand-in for the civil layer: a part of a bridge, with the drawing objects it is made of.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgeStructure : Entity
    {
        public BridgeStructure() { }

        public ObjectId BridgeId { get; set; }

        public string BridgeStructureGuid { get; set; } = Guid.NewGuid().ToString();

        public virtual BridgeStructureType BridgeStructureType => BridgeStructureType.GenericObject;

        /// <summary>The drawing objects (solids, ...) the part is made of.</summary>
        public ObjectIdCollection ContentIds { get; } = new ObjectIdCollection();

        public ObjectIdCollection GetContentIds()
        {
            var ids = new ObjectIdCollection();
            foreach (ObjectId id in ContentIds)
                ids.Add(id);
            return ids;
        }
    }
}
