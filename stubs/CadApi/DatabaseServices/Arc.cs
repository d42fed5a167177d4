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

        private Point3d PointAt(double angle) =>
            new Point3d(Center.X + Radius * Math.Cos(angle), Center.Y + Radius * Math.Sin(angle), Center.Z);
    }
}
