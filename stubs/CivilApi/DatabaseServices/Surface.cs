// Stand-in for the civil layer: a terrain surface, a set of triangles that elevations are read from.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public partial class Surface : Entity
    {
        [DrawingField]
        private List<Point3d> corners = new List<Point3d>();

        public Surface() { }

        /// <summary>Adds one triangle of the surface.</summary>
        public void AddTriangle(Point3d a, Point3d b, Point3d c)
        {
            corners.Add(a);
            corners.Add(b);
            corners.Add(c);
        }

        /// <summary>The elevation of the triangle holding the point; throws outside the surface.</summary>
        public double FindElevationAtXY(double x, double y)
        {
            for (int i = 0; i + 2 < corners.Count; i += 3)
            {
                Point3d a = corners[i], b = corners[i + 1], c = corners[i + 2];
                double det = (b.Y - c.Y) * (a.X - c.X) + (c.X - b.X) * (a.Y - c.Y);
                if (Math.Abs(det) < 1e-12)
                    continue;
                double u = ((b.Y - c.Y) * (x - c.X) + (c.X - b.X) * (y - c.Y)) / det;
                double v = ((c.Y - a.Y) * (x - c.X) + (a.X - c.X) * (y - c.Y)) / det;
                double w = 1 - u - v;
                if (u >= -1e-9 && v >= -1e-9 && w >= -1e-9)
                    return u * a.Z + v * b.Z + w * c.Z;
            }
            throw new PointNotOnEntityException("The point is outside the surface.");
        }
    }
}
