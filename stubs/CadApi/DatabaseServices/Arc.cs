// Stand-in for the host CAD program's API: a circular arc entity, counterclockwise from its start angle to its end angle.
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Arc : Curve
    {
        public Arc() { }

        public Arc(Point3d center, double radius, double startAngle, double endAngle)
        {
            Center = center;
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
        }

        public Arc(Point3d center, Vector3d normal, double radius, double startAngle, double endAngle)
            : this(center, radius, startAngle, endAngle)
        {
            Normal = normal;
        }

        public Point3d Center { get; set; }
        public double Radius { get; set; }
        public double StartAngle { get; set; }
        public double EndAngle { get; set; }
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public double Thickness { get; set; }

        /// <summary>Angle swept from start to end, counterclockwise, in [0, 2π).</summary>
        public double TotalAngle
        {
            get
            {
                double sweep = (EndAngle - StartAngle) % (2 * Math.PI);
                return sweep < 0 ? sweep + 2 * Math.PI : sweep;
            }
        }

        public double Length => Radius * TotalAngle;

        /// <summary>Parameters are angles: the start angle to the start angle plus the total angle.</summary>
        public override double StartParam => StartAngle;
        public override double EndParam => StartAngle + TotalAngle;

        public override Point3d GetPointAtParameter(double value) => PointAt(value);

        public override Point3d StartPoint => PointAt(StartAngle);
        public override Point3d EndPoint => PointAt(EndAngle);

        /// <summary>Moves centre and end points; radius, normal and angles follow (a mirror turns the normal over).</summary>
        public override void TransformBy(Matrix3d transform)
        {
            var start = StartPoint.TransformBy(transform);
            var end = EndPoint.TransformBy(transform);
            Center = Center.TransformBy(transform);
            Radius = Center.DistanceTo(start);
            var n = (transform * Normal).GetNormal();
            Normal = TransformMath.Mirrors(transform) ? -n : n;
            StartAngle = AngleOf(start);
            EndAngle = AngleOf(end);
        }

        /// <summary>The arc's own X axis for its normal (the host's arbitrary-axis rule); Y is normal × X.</summary>
        private Vector3d AxisX()
        {
            var n = Normal.GetNormal();
            var ax = Math.Abs(n.X) < 1.0 / 64 && Math.Abs(n.Y) < 1.0 / 64 ? Vector3d.YAxis.CrossProduct(n) : Vector3d.ZAxis.CrossProduct(n);
            return ax.GetNormal();
        }

        private double AngleOf(Point3d p)
        {
            var x = AxisX();
            var y = Normal.GetNormal().CrossProduct(x);
            var v = p - Center;
            return Math.Atan2(v.DotProduct(y), v.DotProduct(x));
        }

        /// <summary>The point at an angle measured in the arc's plane from its own X axis, counterclockwise about the normal.</summary>
        private Point3d PointAt(double angle)
        {
            var x = AxisX();
            var y = Normal.GetNormal().CrossProduct(x);
            return Center + x * (Radius * Math.Cos(angle)) + y * (Radius * Math.Sin(angle));
        }
    }
}
