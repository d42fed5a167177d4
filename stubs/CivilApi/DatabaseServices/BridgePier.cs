// Stand-in for the civil layer: a bridge pier.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgePier : BridgeStructure
    {
        public BridgePier() { }

        public override BridgeStructureType BridgeStructureType => BridgeStructureType.Pier;

        public ObjectId FoundationId { get; set; }
    }
}
