// Stand-in for the host CAD program's API: a 2D point.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Point2d : IEquatable<Point2d>
    {
        public Point2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public Point2d(double[] xy) : this(xy[0], xy[1])
        {
        }

        public double X { get; }
        public double Y { get; }

        public double this[int i]
        {
            get
            {
                switch (i)
                {
                    case 0: return X;
                    case 1: return Y;
                    default: throw new ArgumentOutOfRangeException(nameof(i));
                }
            }
        }

        public static Point2d Origin { get { return new Point2d(0, 0); } }

        public double GetDistanceTo(Point2d p)
        {
            return (p - this).Length;
        }

        public Vector2d GetVectorTo(Point2d p)
        {
            return p - this;
        }

        public Vector2d GetAsVector()
        {
            return new Vector2d(X, Y);
        }

        public Point2d Add(Vector2d v)
        {
            return this + v;
        }

        public Point2d Subtract(Vector2d v)
        {
            return this - v;
        }

        public Point2d MultiplyBy(double value)
        {
            return new Point2d(X * value, Y * value);
        }

        public Point2d DivideBy(double value)
        {
            return new Point2d(X / value, Y / value);
        }

        /// <summary>Rotates counterclockwise about the center by the angle in radians.</summary>
        public Point2d RotateBy(double angle, Point2d center)
        {
            return center + (this - center).RotateBy(angle);
        }

        public bool IsEqualTo(Point2d p)
        {
            return IsEqualTo(p, Tolerance.Global);
        }

        public bool IsEqualTo(Point2d p, Tolerance tolerance)
        {
            return GetDistanceTo(p) <= tolerance.EqualPoint;
        }

        public double[] ToArray()
        {
            return new[] { X, Y };
        }

        public static Point2d operator +(Point2d p, Vector2d v) { return new Point2d(p.X + v.X, p.Y + v.Y); }
        public static Point2d operator -(Point2d p, Vector2d v) { return new Point2d(p.X - v.X, p.Y - v.Y); }
        public static Vector2d operator -(Point2d a, Point2d b) { return new Vector2d(a.X - b.X, a.Y - b.Y); }
        public static Point2d operator *(double d, Point2d p) { return p.MultiplyBy(d); }
        public static Point2d operator *(Point2d p, double d) { return p.MultiplyBy(d); }
        public static Point2d operator /(Point2d p, double d) { return p.DivideBy(d); }
        public static bool operator ==(Point2d a, Point2d b) { return a.Equals(b); }
        public static bool operator !=(Point2d a, Point2d b) { return !a.Equals(b); }

        public bool Equals(Point2d other)
        {
            return X == other.X && Y == other.Y;
        }

        public override bool Equals(object obj)
        {
            return obj is Point2d p && Equals(p);
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ (Y.GetHashCode() * 397);
        }

        public override string ToString()
        {
            return "(" + X + "," + Y + ")";
        }
    }
}
