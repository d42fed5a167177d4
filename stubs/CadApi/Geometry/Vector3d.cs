// Stand-in for the host CAD program's API: a 3D vector.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Vector3d : IEquatable<Vector3d>
    {
        public Vector3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Vector3d(double[] xyz) : this(xyz[0], xyz[1], xyz[2])
        {
        }

        /// <summary>The vector in world space whose coordinates in the plane's axes are the 2D vector.</summary>
        public Vector3d(PlanarEntity plane, Vector2d vector)
            : this(plane.UAxis * vector.X + plane.VAxis * vector.Y)
        {
        }

        private Vector3d(Vector3d v) : this(v.X, v.Y, v.Z)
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

        public static Vector3d XAxis { get { return new Vector3d(1, 0, 0); } }
        public static Vector3d YAxis { get { return new Vector3d(0, 1, 0); } }
        public static Vector3d ZAxis { get { return new Vector3d(0, 0, 1); } }

        public double Length { get { return Math.Sqrt(X * X + Y * Y + Z * Z); } }
        public double LengthSqrd { get { return X * X + Y * Y + Z * Z; } }

        public Vector3d GetNormal()
        {
            return GetNormal(Tolerance.Global);
        }

        public Vector3d GetNormal(Tolerance tolerance)
        {
            double len = Length;
            return len <= tolerance.EqualVector ? this : new Vector3d(X / len, Y / len, Z / len);
        }

        public Vector3d Negate() { return new Vector3d(-X, -Y, -Z); }
        public Vector3d MultiplyBy(double value) { return new Vector3d(X * value, Y * value, Z * value); }
        public Vector3d DivideBy(double value) { return new Vector3d(X / value, Y / value, Z / value); }
        public Vector3d Add(Vector3d v) { return this + v; }
        public Vector3d Subtract(Vector3d v) { return this - v; }

        public double DotProduct(Vector3d v)
        {
            return X * v.X + Y * v.Y + Z * v.Z;
        }

        public Vector3d CrossProduct(Vector3d v)
        {
            return new Vector3d(Y * v.Z - Z * v.Y, Z * v.X - X * v.Z, X * v.Y - Y * v.X);
        }

        /// <summary>Unsigned angle between the vectors, in [0, π].</summary>
        public double GetAngleTo(Vector3d v)
        {
            double l = Length * v.Length;
            if (l == 0) return 0;
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, DotProduct(v) / l)));
        }

        /// <summary>
        /// Angle from this vector to v, counterclockwise when looking down the reference vector,
        /// in [0, 2π).
        /// </summary>
        public double GetAngleTo(Vector3d v, Vector3d referenceVector)
        {
            double a = GetAngleTo(v);
            if (a == 0) return 0;
            return CrossProduct(v).DotProduct(referenceVector) < 0 ? 2 * Math.PI - a : a;
        }

        /// <summary>Rotates counterclockwise about the axis (right-hand rule) by the angle in radians.</summary>
        public Vector3d RotateBy(double angle, Vector3d axis)
        {
            return Matrix3d.Rotation(angle, axis, Point3d.Origin) * this;
        }

        public Vector3d TransformBy(Matrix3d matrix)
        {
            return matrix * this;
        }

        public Vector3d GetPerpendicularVector()
        {
            // Z × v: in the XY plane this is v turned a quarter counterclockwise.
            if (Math.Abs(X) > Tolerance.Global.EqualVector || Math.Abs(Y) > Tolerance.Global.EqualVector)
                return new Vector3d(-Y, X, 0);
            return new Vector3d(Z, 0, 0);
        }

        /// <summary>The vector's coordinates along the plane's U and V axes.</summary>
        public Vector2d Convert2d(PlanarEntity plane)
        {
            return new Vector2d(DotProduct(plane.UAxis), DotProduct(plane.VAxis));
        }

        /// <summary>
        /// Angle of the vector projected onto the plane, counterclockwise about the plane's normal
        /// from its U axis, in [0, 2π).
        /// </summary>
        public double AngleOnPlane(PlanarEntity plane)
        {
            double a = Math.Atan2(DotProduct(plane.VAxis), DotProduct(plane.UAxis));
            return a < 0 ? a + 2 * Math.PI : a;
        }

        public Vector3d OrthoProjectTo(Vector3d planeNormal)
        {
            Vector3d n = planeNormal.GetNormal();
            return this - n * DotProduct(n);
        }

        public bool IsZeroLength() { return IsZeroLength(Tolerance.Global); }
        public bool IsZeroLength(Tolerance tolerance) { return Length <= tolerance.EqualVector; }

        public bool IsPerpendicularTo(Vector3d v)
        {
            return Math.Abs(GetNormal().DotProduct(v.GetNormal())) <= Tolerance.Global.EqualVector;
        }

        public bool IsEqualTo(Vector3d v) { return IsEqualTo(v, Tolerance.Global); }
        public bool IsEqualTo(Vector3d v, Tolerance tolerance) { return (this - v).Length <= tolerance.EqualVector; }

        public double[] ToArray() { return new[] { X, Y, Z }; }

        public static Vector3d operator +(Vector3d a, Vector3d b) { return new Vector3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z); }
        public static Vector3d operator -(Vector3d a, Vector3d b) { return new Vector3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z); }
        public static Vector3d operator -(Vector3d a) { return a.Negate(); }
        public static Vector3d operator *(Vector3d a, double d) { return a.MultiplyBy(d); }
        public static Vector3d operator *(double d, Vector3d a) { return a.MultiplyBy(d); }
        public static Vector3d operator /(Vector3d a, double d) { return a.DivideBy(d); }
        public static bool operator ==(Vector3d a, Vector3d b) { return a.Equals(b); }
        public static bool operator !=(Vector3d a, Vector3d b) { return !a.Equals(b); }

        public bool Equals(Vector3d other) { return X == other.X && Y == other.Y && Z == other.Z; }
        public override bool Equals(object obj) { return obj is Vector3d v && Equals(v); }
        public override int GetHashCode() { return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919); }
        public override string ToString() { return "(" + X + "," + Y + "," + Z + ")"; }
    }
}
