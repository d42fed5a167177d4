// Stand-in for the visual-programming host's geometry library: a point.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.DesignScript.Geometry
{
    public class Point : Geometry
    {
        internal Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public static Point ByCoordinates(double x, double y) => new Point(x, y, 0);

        public static Point ByCoordinates(double x, double y, double z) => new Point(x, y, z);

        public static Point ByCartesianCoordinates(CoordinateSystem cs, double x, double y, double z)
            => cs.Apply(new Point(x, y, z));

        public static Point Origin() => new Point(0, 0, 0);

        /// <summary>The points in order, leaving out any within the tolerance of one already kept.</summary>
        public static Point[] PruneDuplicates(IEnumerable<Point> points, double tolerance = 0.001)
        {
            var kept = new List<Point>();
            foreach (var p in points)
            {
                if (!kept.Exists(k => k.DistanceTo(p) <= tolerance))
                    kept.Add(p);
            }
            return kept.ToArray();
        }

        public Point Add(Vector vectorToAdd) => new Point(X + vectorToAdd.X, Y + vectorToAdd.Y, Z + vectorToAdd.Z);

        public Point Subtract(Vector vectorToSubtract) => new Point(X - vectorToSubtract.X, Y - vectorToSubtract.Y, Z - vectorToSubtract.Z);

        public Vector AsVector() => Vector.ByCoordinates(X, Y, Z);

        public double DistanceTo(Point other)
        {
            double dx = X - other.X, dy = Y - other.Y, dz = Z - other.Z;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public bool IsAlmostEqualTo(Point other) => DistanceTo(other) < 1e-6;

        internal override Geometry TransformedBy(CoordinateSystem cs) => cs.Apply(this);

        internal override IEnumerable<Point> SamplePoints()
        {
            yield return this;
        }

        public override string ToString()
            => string.Format(CultureInfo.InvariantCulture, "Point(X = {0:0.000}, Y = {1:0.000}, Z = {2:0.000})", X, Y, Z);
    }
}
