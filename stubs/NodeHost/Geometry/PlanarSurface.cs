// Stand-in for the visual-programming host's geometry library: a flat surface bounded by a polygon.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    internal sealed class PlanarSurface : Surface
    {
        private readonly List<Point> boundary;

        internal PlanarSurface(List<Point> boundary)
        {
            if (boundary.Count < 3)
                throw new ArgumentException("A surface needs at least three perimeter points.");
            this.boundary = boundary;
        }

        /// <summary>Newell's formula: half the length of the summed cross products.</summary>
        public override double Area
        {
            get
            {
                double x = 0, y = 0, z = 0;
                for (int i = 0; i < boundary.Count; i++)
                {
                    var a = boundary[i];
                    var b = boundary[(i + 1) % boundary.Count];
                    x += a.Y * b.Z - a.Z * b.Y;
                    y += a.Z * b.X - a.X * b.Z;
                    z += a.X * b.Y - a.Y * b.X;
                }
                return Math.Sqrt(x * x + y * y + z * z) / 2;
            }
        }

        public override Face[] Faces => new[] { new Face(this, boundary.ToArray()) };

        public override Curve[] PerimeterCurves() => Polygon.ByPoints(boundary).Curves();

        /// <summary>u runs round the perimeter, v from the centroid (0) out to it (1).</summary>
        internal override Point Evaluate(double u, double v)
        {
            var c = Point.ByCoordinates(boundary.Average(p => p.X), boundary.Average(p => p.Y), boundary.Average(p => p.Z));
            var edge = Polygon.ByPoints(boundary).PointAtParameter(u);
            return c.Add(Vector.ByTwoPoints(c, edge).Scale(v));
        }

        internal override Geometry TransformedBy(CoordinateSystem cs) => new PlanarSurface(boundary.Select(cs.Apply).ToList());

        internal override IEnumerable<Point> SamplePoints() => boundary;
    }
}
