// Stand-in for the civil layer: one contour of a pond, a closed outline at one elevation.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class PondContour
    {
        /// <summary>The corners of the outline (the closing corner not repeated).</summary>
        public List<Point2d> Vertices { get; set; } = new List<Point2d>();

        public double Elevation { get; set; }

        public PondContour() { }

        /// <summary>Takes the corners of the polyline as the outline and its elevation as the contour's.</summary>
        public PondContour(Polyline polyline)
        {
            for (int i = 0; i < polyline.NumberOfVertices; i++)
                Vertices.Add(polyline.GetPoint2dAt(i));
            if (Vertices.Count > 1 && Vertices[0].GetDistanceTo(Vertices[Vertices.Count - 1]) < 1e-9)
                Vertices.RemoveAt(Vertices.Count - 1);
            Elevation = polyline.Elevation;
        }

        /// <summary>The area the outline encloses.</summary>
        public double Area => Math.Abs(SignedArea(Vertices));

        public double Perimeter
        {
            get
            {
                double length = 0;
                for (int i = 0; i < Vertices.Count; i++)
                    length += Vertices[i].GetDistanceTo(Vertices[(i + 1) % Vertices.Count]);
                return length;
            }
        }

        public Polyline ToPolyline()
        {
            var polyline = new Polyline { Closed = true, Elevation = Elevation };
            for (int i = 0; i < Vertices.Count; i++)
                polyline.AddVertexAt(i, Vertices[i], 0, 0, 0);
            return polyline;
        }

        /// <summary>
        /// The contour whose outline lies <paramref name="offset"/> away from this one (a negative
        /// offset inwards, a positive one outwards) and <paramref name="depth"/> below it (a
        /// negative depth above it). Each side moves parallel to itself; corners are where the
        /// moved sides meet.
        /// </summary>
        public PondContour GetOffsetContour(double offset, double depth)
        {
            int n = Vertices.Count;
            // Outwards is to the right of a side of a counter-clockwise outline.
            double outward = SignedArea(Vertices) >= 0 ? 1 : -1;
            var moved = new List<Point2d>(n);
            for (int i = 0; i < n; i++)
            {
                Point2d prev = Vertices[(i + n - 1) % n], at = Vertices[i], next = Vertices[(i + 1) % n];
                Vector2d d1 = (at - prev).GetNormal(), d2 = (next - at).GetNormal();
                var n1 = new Vector2d(d1.Y, -d1.X) * outward;
                var n2 = new Vector2d(d2.Y, -d2.X) * outward;
                // The corner moves along the bisector of the two side normals, far enough that
                // each side moves by the offset.
                var bisector = n1 + n2;
                double cos = bisector.Length < 1e-12 ? 0 : n1.DotProduct(bisector.GetNormal());
                moved.Add(cos < 1e-9 ? at + n1 * offset : at + bisector.GetNormal() * (offset / cos));
            }
            return new PondContour { Vertices = moved, Elevation = Elevation - depth };
        }

        internal static double SignedArea(IList<Point2d> points)
        {
            double sum = 0;
            for (int i = 0; i < points.Count; i++)
            {
                Point2d a = points[i], b = points[(i + 1) % points.Count];
                sum += a.X * b.Y - b.X * a.Y;
            }
            return sum / 2;
        }

        internal PondContour Copy() => new PondContour { Vertices = Vertices.ToList(), Elevation = Elevation };
    }
}
