// Stand-in for the civil layer: a part of a bridge.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgeStructure : Entity
    {
        public BridgeStructure() { }
    }
}
