using System;
using SCM;

namespace Autodesk.SubassemblyComposer.GeomMath
{
    /// <summary>
    /// A plain 2D point of the geometry math. Empty is a single shared instance meaning "no point",
    /// and it is compared by reference.
    /// </summary>
    public class GeomPoint
    {
        public static readonly GeomPoint Empty = new GeomPoint(double.NaN, double.NaN);

        public double X { get; set; }
        public double Y { get; set; }

        public GeomPoint(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double Distance(GeomPoint other)
        {
            double dx = other.X - X;
            double dy = other.Y - Y;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// Direction from this point to the other, in radians within 0..2π.
        /// </summary>
        public double AngleTo(GeomPoint other)
        {
            double angle = Math.Atan2(other.Y - Y, other.X - X);
            if (angle < 0)
                angle += 2 * Math.PI;
            return angle;
        }

        public bool EqualsWithPrecision(GeomPoint other)
        {
            return other != null && X.EqualsWithPrecision(other.X) && Y.EqualsWithPrecision(other.Y);
        }

        public override string ToString()
        {
            return string.Format("({0}, {1})", X, Y);
        }
    }
}
