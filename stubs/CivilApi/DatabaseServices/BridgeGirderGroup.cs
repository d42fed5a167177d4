// Stand-in for the civil layer: a group of bridge girders.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgeGirderGroup : BridgeStructure
    {
        public BridgeGirderGroup() { }
    }
}
