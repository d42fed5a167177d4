// Stand-in for the civil layer: a generic bridge object.
using System;
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgeGenericObject : BridgeStructure
    {
        public BridgeGenericObject() { }

        public override BridgeStructureType BridgeStructureType => BridgeStructureType.GenericObject;

        public BridgeGenericObjectType GenericObjectType { get; set; }
    }
}
