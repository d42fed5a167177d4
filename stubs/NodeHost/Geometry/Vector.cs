// Stand-in for the visual-programming host's geometry library: a vector.
using System;
using System.Globalization;

namespace Autodesk.DesignScript.Geometry
{
    public class Vector : DesignScriptEntity
    {
        internal Vector(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public double Length => Math.Sqrt(X * X + Y * Y + Z * Z);

        public static Vector ByCoordinates(double x, double y, double z) => new Vector(x, y, z);

        public static Vector ByCoordinates(double x, double y, double z, bool normalized)
            => normalized ? new Vector(x, y, z).Normalized() : new Vector(x, y, z);

        public static Vector ByTwoPoints(Point start, Point end) => new Vector(end.X - start.X, end.Y - start.Y, end.Z - start.Z);

        public static Vector XAxis() => new Vector(1, 0, 0);

        public static Vector YAxis() => new Vector(0, 1, 0);

        public static Vector ZAxis() => new Vector(0, 0, 1);

        public Vector Normalized()
        {
            double len = Length;
            return len == 0 ? new Vector(0, 0, 0) : new Vector(X / len, Y / len, Z / len);
        }

        public Vector Add(Vector vector) => new Vector(X + vector.X, Y + vector.Y, Z + vector.Z);

        public Vector Subtract(Vector vector) => new Vector(X - vector.X, Y - vector.Y, Z - vector.Z);

        public Vector Scale(double scaleFactor) => new Vector(X * scaleFactor, Y * scaleFactor, Z * scaleFactor);

        public Vector Reverse() => new Vector(-X, -Y, -Z);

        public double Dot(Vector vector) => X * vector.X + Y * vector.Y + Z * vector.Z;

        public Vector Cross(Vector vector)
            => new Vector(Y * vector.Z - Z * vector.Y, Z * vector.X - X * vector.Z, X * vector.Y - Y * vector.X);

        /// <summary>Angle to another vector in degrees, 0 to 180.</summary>
        public double AngleWithVector(Vector otherVector)
        {
            double d = Length * otherVector.Length;
            if (d == 0)
                return 0;
            double c = Math.Max(-1, Math.Min(1, Dot(otherVector) / d));
            return Math.Acos(c) * 180.0 / Math.PI;
        }

        /// <summary>Angle to another vector in degrees, 0 to 360, measured counterclockwise about the axis.</summary>
        public double AngleAboutAxis(Vector otherVector, Vector rotationAxis)
        {
            double a = AngleWithVector(otherVector);
            return Cross(otherVector).Dot(rotationAxis) < 0 ? 360 - a : a;
        }

        public bool IsParallel(Vector otherVector)
        {
            var c = Normalized().Cross(otherVector.Normalized());
            return c.Length < 1e-6 && Dot(otherVector) > 0;
        }

        public bool IsAlmostEqualTo(Vector otherVector) => Subtract(otherVector).Length < 1e-6;

        /// <summary>The vector turned by an angle in degrees about an axis (right-hand rule).</summary>
        public Vector Rotate(Vector axis, double degrees)
        {
            var k = axis.Normalized();
            double a = degrees * Math.PI / 180.0, c = Math.Cos(a), s = Math.Sin(a);
            return Scale(c).Add(k.Cross(this).Scale(s)).Add(k.Scale(k.Dot(this) * (1 - c)));
        }

        public Point AsPoint() => Point.ByCoordinates(X, Y, Z);

        public Vector Transform(CoordinateSystem coordinateSystem) => coordinateSystem.ApplyToVector(this);

        public override string ToString()
            => string.Format(CultureInfo.InvariantCulture, "Vector(X = {0:0.000}, Y = {1:0.000}, Z = {2:0.000}, Length = {3:0.000})", X, Y, Z, Length);
    }
}
