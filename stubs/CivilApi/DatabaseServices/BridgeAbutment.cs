// Stand-in for the civil layer: a bridge abutment.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgeAbutment : BridgeStructure
    {
        public BridgeAbutment() { }
    }
}
