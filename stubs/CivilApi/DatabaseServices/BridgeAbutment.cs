// Stand-in for the civil layer: a bridge abutment.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgeAbutment : BridgeStructure
    {
        public BridgeAbutment() { }

        public override BridgeStructureType BridgeStructureType => BridgeStructureType.Abutment;

        public ObjectId FoundationId { get; set; }
    }
}
