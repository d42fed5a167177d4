// Stand-in for the civil layer: a bridge girder.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgeGirder : BridgeStructure
    {
        public BridgeGirder() { }

        public override BridgeStructureType BridgeStructureType => BridgeStructureType.Girder;

        public ObjectId GirderGroupId { get; set; }
    }
}
