// Stand-in for the host CAD program's API: an unbounded plane.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public class Plane : PlanarEntity
    {
        /// <summary>The world XY plane.</summary>
        public Plane() : base(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis)
        {
        }

        public Plane(Point3d origin, Vector3d normal) : base(origin, UAxisFor(normal), normal.GetNormal().CrossProduct(UAxisFor(normal)))
        {
        }

        public Plane(Point3d origin, Vector3d uAxis, Vector3d vAxis) : base(origin, uAxis, vAxis)
        {
        }

        /// <summary>
        /// The plane's U axis for a normal: the arbitrary-axis rule, so the world XY plane keeps X
        /// as U and Y as V.
        /// </summary>
        internal static Vector3d UAxisFor(Vector3d normal)
        {
            Vector3d n = normal.GetNormal();
            if (n.IsZeroLength()) throw new ArgumentException("The normal has zero length.", nameof(normal));
            const double limit = 1.0 / 64.0;
            Vector3d u = (Math.Abs(n.X) < limit && Math.Abs(n.Y) < limit)
                ? Vector3d.YAxis.CrossProduct(n)
                : Vector3d.ZAxis.CrossProduct(n);
            return u.GetNormal();
        }
    }
}
