// Stand-in for the civil layer: a bridge girder.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgeGirder : BridgeStructure
    {
        public BridgeGirder() { }
    }
}
