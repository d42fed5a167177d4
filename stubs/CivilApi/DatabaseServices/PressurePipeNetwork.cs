// Stand-in for the civil layer: a pressure pipe network, the owner of its pressure parts.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class PressurePipeNetwork : Entity
    {
        public PressurePipeNetwork() { }
    }
}
