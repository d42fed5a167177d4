// Stand-in for the visual-programming host's geometry library: a coordinate system (an affine transform: origin and three axes).
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Autodesk.DesignScript.Geometry
{
    public class CoordinateSystem : Geometry
    {
        internal CoordinateSystem(Point origin, Vector xAxis, Vector yAxis, Vector zAxis)
        {
            Origin = origin;
            XAxis = xAxis;
            YAxis = yAxis;
            ZAxis = zAxis;
        }

        public Point Origin { get; }
        public Vector XAxis { get; }
        public Vector YAxis { get; }
        public Vector ZAxis { get; }

        public double XScaleFactor => XAxis.Length;
        public double YScaleFactor => YAxis.Length;
        public double ZScaleFactor => ZAxis.Length;

        public double Determinant => XAxis.Dot(YAxis.Cross(ZAxis));

        public bool IsUniscaledOrtho
            => Math.Abs(XAxis.Dot(YAxis)) < 1e-9 && Math.Abs(YAxis.Dot(ZAxis)) < 1e-9 && Math.Abs(XAxis.Dot(ZAxis)) < 1e-9
               && Math.Abs(XScaleFactor - YScaleFactor) < 1e-9 && Math.Abs(YScaleFactor - ZScaleFactor) < 1e-9;

        /// <summary>Axes at right angles to each other (each may have its own length).</summary>
        public bool IsScaledOrtho
            => Math.Abs(XAxis.Dot(YAxis)) < 1e-9 && Math.Abs(YAxis.Dot(ZAxis)) < 1e-9 && Math.Abs(XAxis.Dot(ZAxis)) < 1e-9;

        public Plane XYPlane => Plane.ByOriginXAxisYAxis(Origin, XAxis, YAxis);

        public static CoordinateSystem Identity() => new CoordinateSystem(Point.Origin(), Vector.XAxis(), Vector.YAxis(), Vector.ZAxis());

        public static CoordinateSystem ByOrigin(double x, double y) => ByOrigin(x, y, 0);

        public static CoordinateSystem ByOrigin(double x, double y, double z)
            => new CoordinateSystem(Point.ByCoordinates(x, y, z), Vector.XAxis(), Vector.YAxis(), Vector.ZAxis());

        public static CoordinateSystem ByOrigin(Point origin) => ByOrigin(origin.X, origin.Y, origin.Z);

        /// <summary>The Y axis is made perpendicular to X in the plane of the two; Z completes a right-handed frame.</summary>
        public static CoordinateSystem ByOriginVectors(Point origin, Vector xAxis, Vector yAxis)
        {
            var x = xAxis.Normalized();
            var z = x.Cross(yAxis).Normalized();
            var y = z.Cross(x);
            return new CoordinateSystem(origin, x, y, z);
        }

        public static CoordinateSystem ByOriginVectors(Point origin, Vector xAxis, Vector yAxis, Vector zAxis)
            => new CoordinateSystem(origin, xAxis, yAxis, zAxis);

        public static CoordinateSystem ByPlane(Plane plane) => ByOriginVectors(plane.Origin, plane.XAxis, plane.YAxis);

        public static CoordinateSystem ByScale(double x, double y, double z)
            => new CoordinateSystem(Point.Origin(), Vector.XAxis().Scale(x), Vector.YAxis().Scale(y), Vector.ZAxis().Scale(z));

        /// <summary>Rotation by an angle in degrees about an axis through a point.</summary>
        public static CoordinateSystem ByRotation(Point origin, Vector axis, double degrees)
        {
            var k = axis.Normalized();
            double a = degrees * Math.PI / 180.0, c = Math.Cos(a), s = Math.Sin(a);
            Vector Rot(Vector v) => v.Scale(c).Add(k.Cross(v).Scale(s)).Add(k.Scale(k.Dot(v) * (1 - c)));
            var o = origin.AsVector();
            var shift = o.Subtract(Rot(o));
            return new CoordinateSystem(shift.AsPoint(), Rot(Vector.XAxis()), Rot(Vector.YAxis()), Rot(Vector.ZAxis()));
        }

        internal Point Apply(Point p)
            => Point.ByCoordinates(
                Origin.X + p.X * XAxis.X + p.Y * YAxis.X + p.Z * ZAxis.X,
                Origin.Y + p.X * XAxis.Y + p.Y * YAxis.Y + p.Z * ZAxis.Y,
                Origin.Z + p.X * XAxis.Z + p.Y * YAxis.Z + p.Z * ZAxis.Z);

        internal Vector ApplyToVector(Vector v)
            => XAxis.Scale(v.X).Add(YAxis.Scale(v.Y)).Add(ZAxis.Scale(v.Z));

        /// <summary>The transform that first applies this one, then <paramref name="other"/>.</summary>
        public CoordinateSystem PreMultiplyBy(CoordinateSystem other)
            => new CoordinateSystem(other.Apply(Origin), other.ApplyToVector(XAxis), other.ApplyToVector(YAxis), other.ApplyToVector(ZAxis));

        /// <summary>The transform that first applies <paramref name="other"/>, then this one.</summary>
        public CoordinateSystem PostMultiplyBy(CoordinateSystem other) => other.PreMultiplyBy(this);

        public CoordinateSystem Inverse()
        {
            double det = Determinant;
            if (Math.Abs(det) < 1e-300)
                throw new InvalidOperationException("The coordinate system is singular.");
            // Rows of the inverse are the cross products of the columns divided by the determinant.
            var r0 = YAxis.Cross(ZAxis).Scale(1 / det);
            var r1 = ZAxis.Cross(XAxis).Scale(1 / det);
            var r2 = XAxis.Cross(YAxis).Scale(1 / det);
            var x = Vector.ByCoordinates(r0.X, r1.X, r2.X);
            var y = Vector.ByCoordinates(r0.Y, r1.Y, r2.Y);
            var z = Vector.ByCoordinates(r0.Z, r1.Z, r2.Z);
            var o = Origin.AsVector();
            var origin = Point.ByCoordinates(-r0.Dot(o), -r1.Dot(o), -r2.Dot(o));
            return new CoordinateSystem(origin, x, y, z);
        }

        public bool IsEqualTo(CoordinateSystem other)
            => Origin.IsAlmostEqualTo(other.Origin) && XAxis.IsAlmostEqualTo(other.XAxis) && YAxis.IsAlmostEqualTo(other.YAxis) && ZAxis.IsAlmostEqualTo(other.ZAxis);

        internal override Geometry TransformedBy(CoordinateSystem cs) => PreMultiplyBy(cs);

        public new CoordinateSystem Transform(CoordinateSystem cs) => PreMultiplyBy(cs);

        public new CoordinateSystem Translate(Vector direction) => (CoordinateSystem)base.Translate(direction);

        public new CoordinateSystem Translate(double xTranslation, double yTranslation, double zTranslation)
            => (CoordinateSystem)base.Translate(xTranslation, yTranslation, zTranslation);

        public new CoordinateSystem Rotate(Point origin, Vector axis, double degrees) => (CoordinateSystem)base.Rotate(origin, axis, degrees);

        public new CoordinateSystem Scale(double amount) => (CoordinateSystem)base.Scale(amount);

        public new CoordinateSystem Scale(double xamount, double yamount, double zamount) => (CoordinateSystem)base.Scale(xamount, yamount, zamount);

        internal override IEnumerable<Point> SamplePoints()
        {
            yield return Origin;
        }

        public override string ToString()
            => string.Format(CultureInfo.InvariantCulture, "CoordinateSystem(Origin = {0}, XAxis = {1}, YAxis = {2}, ZAxis = {3})", Origin, XAxis, YAxis, ZAxis);
    }
}
