// Stand-in for the civil layer: a corner of a grid surface cell.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class GridSurfaceVertex
    {
        internal GridSurfaceVertex(Point3d location, bool isValid)
        {
            Location = location;
            IsValid = isValid;
        }

        public Point3d Location { get; }

        /// <summary>False for a grid corner that lies off the surface (it has no elevation).</summary>
        public bool IsValid { get; }
    }
}
