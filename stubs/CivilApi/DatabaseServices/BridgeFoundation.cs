// Stand-in for the civil layer: a bridge foundation, under an abutment or a pier.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgeFoundation : BridgeStructure
    {
        public BridgeFoundation() { }

        public override BridgeStructureType BridgeStructureType => BridgeStructureType.Foundation;

        public ObjectId AbutmentId { get; set; }

        public ObjectId PierId { get; set; }
    }
}
