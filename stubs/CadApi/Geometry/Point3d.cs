// Stand-in for the host CAD program's API: a 3D point.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Point3d : IEquatable<Point3d>
    {
        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Point3d(double[] xyz) : this(xyz[0], xyz[1], xyz[2])
        {
        }

        /// <summary>The world point whose coordinates in the plane's system are the 2D point.</summary>
        public Point3d(PlanarEntity plane, Point2d point)
            : this((plane.PointOnPlane + plane.UAxis * point.X + plane.VAxis * point.Y).ToArray())
        {
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public double this[int i]
        {
            get
            {
                switch (i)
                {
                    case 0: return X;
                    case 1: return Y;
                    case 2: return Z;
                    default: throw new ArgumentOutOfRangeException(nameof(i));
                }
            }
        }

        public static Point3d Origin { get { return new Point3d(0, 0, 0); } }

        public double DistanceTo(Point3d p) { return (p - this).Length; }
        public Vector3d GetVectorTo(Point3d p) { return p - this; }
        public Vector3d GetAsVector() { return new Vector3d(X, Y, Z); }
        public Point3d Add(Vector3d v) { return this + v; }
        public Point3d Subtract(Vector3d v) { return this - v; }
        public Point3d MultiplyBy(double value) { return new Point3d(X * value, Y * value, Z * value); }
        public Point3d DivideBy(double value) { return new Point3d(X / value, Y / value, Z / value); }
        public Point3d TransformBy(Matrix3d matrix) { return matrix * this; }

        public Point3d RotateBy(double angle, Vector3d axis, Point3d center)
        {
            return Matrix3d.Rotation(angle, axis, center) * this;
        }

        /// <summary>The point's coordinates in the plane's U and V axes.</summary>
        public Point2d Convert2d(PlanarEntity plane)
        {
            Vector3d v = this - plane.PointOnPlane;
            return new Point2d(v.DotProduct(plane.UAxis), v.DotProduct(plane.VAxis));
        }

        public bool IsEqualTo(Point3d p) { return IsEqualTo(p, Tolerance.Global); }
        public bool IsEqualTo(Point3d p, Tolerance tolerance) { return DistanceTo(p) <= tolerance.EqualPoint; }

        public double[] ToArray() { return new[] { X, Y, Z }; }

        public static Point3d operator +(Point3d p, Vector3d v) { return new Point3d(p.X + v.X, p.Y + v.Y, p.Z + v.Z); }
        public static Point3d operator -(Point3d p, Vector3d v) { return new Point3d(p.X - v.X, p.Y - v.Y, p.Z - v.Z); }
        public static Vector3d operator -(Point3d a, Point3d b) { return new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Point3d operator *(Matrix3d m, Point3d p) { return m.Apply(p); }
        public static Point3d operator *(double d, Point3d p) { return p.MultiplyBy(d); }
        public static Point3d operator *(Point3d p, double d) { return p.MultiplyBy(d); }
        public static Point3d operator /(Point3d p, double d) { return p.DivideBy(d); }
        public static bool operator ==(Point3d a, Point3d b) { return a.Equals(b); }
        public static bool operator !=(Point3d a, Point3d b) { return !a.Equals(b); }

        public bool Equals(Point3d other) { return X == other.X && Y == other.Y && Z == other.Z; }
        public override bool Equals(object obj) { return obj is Point3d p && Equals(p); }
        public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919); }
        public override string ToString() { return "(" + X + "," + Y + "," + Z + ")"; }
    }
}
