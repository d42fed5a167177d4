// Stand-in for the host CAD program's API: points along polyline segments given by vertices and bulges.
using System;
using System.Collections.Generic;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    internal static class PolylineSegments
    {
        /// <summary>
        /// The point at a parameter: the integer part picks the segment from that vertex to the next,
        /// the fraction runs along it, straight for bulge 0, else along the arc whose bulge is tan(sweep/4).
        /// </summary>
        internal static Point3d PointAt(IList<Point3d> vertices, IList<double> bulges, bool closed, double param)
        {
            int n = vertices.Count;
            if (n == 0)
                return Point3d.Origin;
            int segments = closed ? n : n - 1;
            if (segments <= 0)
                return vertices[0];
            param = Math.Max(0, Math.Min(segments, param));
            int i = Math.Min((int)Math.Floor(param), segments - 1);
            double f = param - i;
            var a = vertices[i];
            var b = vertices[(i + 1) % n];
            double bulge = i < bulges.Count ? bulges[i] : 0;
            if (Math.Abs(bulge) < 1e-12)
                return a + (b - a) * f;
            double sweep = 4 * Math.Atan(bulge);
            var chord = b - a;
            double c = chord.Length;
            double r = c / (2 * Math.Sin(Math.Abs(sweep) / 2));
            // The centre sits off the chord's midpoint, to the left for a counterclockwise (positive) bulge.
            var mid = a + chord * 0.5;
            var left = new Vector3d(-chord.Y, chord.X, 0).GetNormal();
            double h = r * Math.Cos(sweep / 2);
            var center = mid + left * (Math.Sign(bulge) * h);
            double start = Math.Atan2(a.Y - center.Y, a.X - center.X);
            double ang = start + sweep * f;
            return new Point3d(center.X + r * Math.Cos(ang), center.Y + r * Math.Sin(ang), a.Z + (b.Z - a.Z) * f);
        }
    }
}
