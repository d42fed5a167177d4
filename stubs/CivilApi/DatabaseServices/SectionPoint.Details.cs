// Stand-in for the civil layer: a section point's location (offset, elevation) and the point its segment runs to.
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class SectionPoint
    {
        /// <summary>The point as x = offset, y = elevation.</summary>
        public Point3d Location => new Point3d(Offset, Elevation, 0.0);

        /// <summary>The index of the point the segment from this one runs to; -1 for the last point.</summary>
        public int SegmentTo { get; set; } = -1;
    }
}
