// Stand-in for the civil layer: a surface spot elevation label.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public class SurfaceElevationLabel : Label
    {
        public SurfaceElevationLabel() { }
    }
}
