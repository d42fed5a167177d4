// Stand-in for the host CAD program's API: a 2D vector.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public struct Vector2d : IEquatable<Vector2d>
    {
        public Vector2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public Vector2d(double[] xy) : this(xy[0], xy[1])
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

        public static Vector2d XAxis { get { return new Vector2d(1, 0); } }
        public static Vector2d YAxis { get { return new Vector2d(0, 1); } }

        public double Length { get { return Math.Sqrt(X * X + Y * Y); } }
        public double LengthSqrd { get { return X * X + Y * Y; } }

        /// <summary>Angle from the X axis, counterclockwise, in [0, 2π).</summary>
        public double Angle
        {
            get
            {
                double a = Math.Atan2(Y, X);
                return a < 0 ? a + 2 * Math.PI : a;
            }
        }

        public Vector2d GetNormal()
        {
            return GetNormal(Tolerance.Global);
        }

        public Vector2d GetNormal(Tolerance tolerance)
        {
            double len = Length;
            return len <= tolerance.EqualVector ? this : new Vector2d(X / len, Y / len);
        }

        public Vector2d Negate()
        {
            return new Vector2d(-X, -Y);
        }

        public Vector2d MultiplyBy(double value)
        {
            return new Vector2d(X * value, Y * value);
        }

        public Vector2d DivideBy(double value)
        {
            return new Vector2d(X / value, Y / value);
        }

        public Vector2d Add(Vector2d v)
        {
            return this + v;
        }

        public Vector2d Subtract(Vector2d v)
        {
            return this - v;
        }

        /// <summary>Rotates counterclockwise by the angle in radians.</summary>
        public Vector2d RotateBy(double angle)
        {
            double c = Math.Cos(angle), s = Math.Sin(angle);
            return new Vector2d(X * c - Y * s, X * s + Y * c);
        }

        public Vector2d GetPerpendicularVector()
        {
            return new Vector2d(-Y, X);
        }

        public double DotProduct(Vector2d v)
        {
            return X * v.X + Y * v.Y;
        }

        /// <summary>Unsigned angle between the vectors, in [0, π].</summary>
        public double GetAngleTo(Vector2d v)
        {
            double l = Length * v.Length;
            if (l == 0) return 0;
            return Math.Acos(Math.Max(-1.0, Math.Min(1.0, DotProduct(v) / l)));
        }

        public bool IsZeroLength()
        {
            return IsZeroLength(Tolerance.Global);
        }

        public bool IsZeroLength(Tolerance tolerance)
        {
            return Length <= tolerance.EqualVector;
        }

        public bool IsEqualTo(Vector2d v)
        {
            return IsEqualTo(v, Tolerance.Global);
        }

        public bool IsEqualTo(Vector2d v, Tolerance tolerance)
        {
            return (this - v).Length <= tolerance.EqualVector;
        }

        public double[] ToArray()
        {
            return new[] { X, Y };
        }

        public static Vector2d operator +(Vector2d a, Vector2d b) { return new Vector2d(a.X + b.X, a.Y + b.Y); }
        public static Vector2d operator -(Vector2d a, Vector2d b) { return new Vector2d(a.X - b.X, a.Y - b.Y); }
        public static Vector2d operator -(Vector2d a) { return a.Negate(); }
        public static Vector2d operator *(Vector2d a, double d) { return a.MultiplyBy(d); }
        public static Vector2d operator *(double d, Vector2d a) { return a.MultiplyBy(d); }
        public static Vector2d operator /(Vector2d a, double d) { return a.DivideBy(d); }
        public static bool operator ==(Vector2d a, Vector2d b) { return a.Equals(b); }
        public static bool operator !=(Vector2d a, Vector2d b) { return !a.Equals(b); }

        public bool Equals(Vector2d other)
        {
            return X == other.X && Y == other.Y;
        }

        public override bool Equals(object obj)
        {
            return obj is Vector2d v && Equals(v);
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
