// Stand-in for the host CAD program's API: an ellipse entity (parameters are angles from the major axis).
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Ellipse : Curve
    {
        public Ellipse() { }

        public Ellipse(Point3d center, Vector3d unitNormal, Vector3d majorAxis, double radiusRatio, double startAngle, double endAngle)
        {
            Center = center;
            Normal = unitNormal;
            MajorAxis = majorAxis;
            RadiusRatio = radiusRatio;
            StartAngle = startAngle;
            EndAngle = endAngle;
        }

        public Point3d Center { get; set; }
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public Vector3d MajorAxis { get; set; } = Vector3d.XAxis;
        public double RadiusRatio { get; set; } = 1;
        public double StartAngle { get; set; }
        public double EndAngle { get; set; } = 2 * Math.PI;

        public Vector3d MinorAxis => Normal.GetNormal().CrossProduct(MajorAxis) * RadiusRatio;
        public double MajorRadius => MajorAxis.Length;
        public double MinorRadius => MajorAxis.Length * RadiusRatio;

        /// <summary>
        /// Here StartParam is StartAngle unchanged, unlike AutoCAD, where the parameter is the
        /// eccentric angle and differs from StartAngle whenever RadiusRatio is not 1.
        /// </summary>
        public override double StartParam => StartAngle;

        public override double EndParam => EndAngle > StartAngle ? EndAngle : EndAngle + 2 * Math.PI;

        public override Point3d GetPointAtParameter(double value)
            => Center + MajorAxis * Math.Cos(value) + MinorAxis * Math.Sin(value);

        public override Curve3d GetGeCurve()
            => new EllipticalArc3d(Center, MajorAxis.GetNormal(), MinorAxis.GetNormal(), MajorRadius, MinorRadius, StartParam, EndParam);

        public override void TransformBy(Matrix3d transform)
        {
            var minor = transform * MinorAxis;
            Center = Center.TransformBy(transform);
            MajorAxis = transform * MajorAxis;
            Normal = MajorAxis.CrossProduct(minor).GetNormal();
        }
    }
}
