// Stand-in for the civil layer: a surface slope label.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SurfaceSlopeLabel : Label
    {
        public SurfaceSlopeLabel() { }
    }
}
