// Stand-in for the civil layer: a bridge pier.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgePier : BridgeStructure
    {
        public BridgePier() { }
    }
}
