using System;
using System.Globalization;

namespace Lanvitec.Math.Core
{
    /// <summary>
    /// A 3D vector or point of doubles. A mutable value type: array elements can be set field by field.
    /// </summary>
    [Serializable]
    public struct Vec3D : IEquatable<Vec3D>
    {
        /// <summary>The zero vector.</summary>
        public static readonly Vec3D Zero = new Vec3D(0.0, 0.0, 0.0);

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }

        public Vec3D(double x, double y, double z)
            : this()
        {
            X = x;
            Y = y;
            Z = z;
        }

        public Vec3D(Vec3D other)
            : this(other.X, other.Y, other.Z)
        {
        }

        /// <summary>Makes a vector from the first three values of an array.</summary>
        public Vec3D(double[] values)
            : this(values[0], values[1], values[2])
        {
        }

        /// <summary>True when each coordinate of a differs from b's by no more than epsilon.</summary>
        public static bool ApproxEqual(Vec3D a, Vec3D b, double epsilon)
        {
            return System.Math.Abs(a.X - b.X) <= epsilon
                && System.Math.Abs(a.Y - b.Y) <= epsilon
                && System.Math.Abs(a.Z - b.Z) <= epsilon;
        }

        public static bool operator ==(Vec3D a, Vec3D b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(Vec3D a, Vec3D b)
        {
            return !a.Equals(b);
        }

        public bool Equals(Vec3D other)
        {
            return X == other.X && Y == other.Y && Z == other.Z;
        }

        public override bool Equals(object obj)
        {
            return obj is Vec3D && Equals((Vec3D)obj);
        }

        public override int GetHashCode()
        {
            return X.GetHashCode() ^ (Y.GetHashCode() * 397) ^ (Z.GetHashCode() * 7919);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.CurrentCulture, "({0}, {1}, {2})", X, Y, Z);
        }

        /// <summary>The length of the vector.</summary>
        public double GetLength()
        {
            return System.Math.Sqrt(X * X + Y * Y + Z * Z);
        }
    }
}
