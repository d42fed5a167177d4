// Stand-in for the civil layer: a bridge foundation.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgeFoundation : BridgeStructure
    {
        public BridgeFoundation() { }
    }
}
