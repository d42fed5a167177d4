// Stand-in for the civil layer: a grid surface, elevations on a regular grid.
using Autodesk.AutoCAD.DatabaseServices;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class GridSurface : Surface
    {
        public GridSurface() { }
    }
}
