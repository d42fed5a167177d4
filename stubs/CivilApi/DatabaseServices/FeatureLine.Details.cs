// Stand-in for the civil layer: a feature line's deflection at a point, its projection onto a plane, and whether it may be edited.
using System;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class FeatureLine
    {
        /// <summary>False for a feature line that is a data reference (it is edited in its source drawing).</summary>
        public bool IsEditable => !IsReferenceObject;

        /// <summary>The change of plan direction at a vertex (radians, positive to the left); 0 at the ends or off the vertices.</summary>
        public double GetDeflectionAngleAtPoint(Point3d point)
        {
            int i = Vertices.FindIndex(v => Math.Abs(v.X - point.X) < 1e-6 && Math.Abs(v.Y - point.Y) < 1e-6);
            if (i <= 0 || i >= Vertices.Count - 1)
                return 0.0;
            double a = Math.Atan2(Vertices[i].Y - Vertices[i - 1].Y, Vertices[i].X - Vertices[i - 1].X);
            double b = Math.Atan2(Vertices[i + 1].Y - Vertices[i].Y, Vertices[i + 1].X - Vertices[i].X);
            double d = b - a;
            while (d > Math.PI) d -= 2 * Math.PI;
            while (d < -Math.PI) d += 2 * Math.PI;
            return d;
        }

        /// <summary>The feature line projected square onto the plane, as a 3D polyline.</summary>
        public Curve GetOrthoProjectedCurve(Plane plane)
        {
            var n = plane.Normal;
            var o = plane.PointOnPlane;
            var points = new Point3dCollection();
            foreach (var v in Vertices)
                points.Add(v - n * (v - o).DotProduct(n));
            return new Polyline3d(Poly3dType.SimplePoly, points, false);
        }
    }
}
