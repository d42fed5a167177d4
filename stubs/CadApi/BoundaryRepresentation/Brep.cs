// Stand-in for the host CAD program's API: the boundary of a region, for point containment.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.BoundaryRepresentation
{
    public sealed class Brep : IDisposable
    {
        private readonly Region region;

        public Brep(Entity entity)
        {
            region = entity as Region ?? throw new Runtime.Exception(Runtime.ErrorStatus.NotApplicable);
        }

        /// <summary>Even–odd test in plan against the region's boundary; within 1e-9 of an edge counts as on it.</summary>
        public void GetPointContainment(Point3d point, out PointContainment containment)
        {
            var b = region.Boundary;
            bool inside = false;
            for (int i = 0, j = b.Count - 1; i < b.Count; j = i++)
            {
                var p = b[i];
                var q = b[j];
                var seg = new LineSegment2d(new Point2d(p.X, p.Y), new Point2d(q.X, q.Y));
                if (seg.GetClosestPointTo(new Point2d(point.X, point.Y)).GetDistanceTo(new Point2d(point.X, point.Y)) < 1e-9)
                {
                    containment = PointContainment.OnBoundary;
                    return;
                }
                if ((p.Y > point.Y) != (q.Y > point.Y) && point.X < (q.X - p.X) * (point.Y - p.Y) / (q.Y - p.Y) + p.X)
                    inside = !inside;
            }
            containment = inside ? PointContainment.Inside : PointContainment.Outside;
        }

        public void Dispose() { }
    }
}
