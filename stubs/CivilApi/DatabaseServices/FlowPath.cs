// Stand-in for the civil layer: a flow path over a surface.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class FlowPath : Entity
    {
        public FlowPath() { }
    }
}
