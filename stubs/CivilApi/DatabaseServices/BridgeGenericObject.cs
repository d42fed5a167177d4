// Stand-in for the civil layer: a generic bridge object.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class BridgeGenericObject : BridgeStructure
    {
        public BridgeGenericObject() { }
    }
}
