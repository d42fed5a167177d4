// Stand-in for the host CAD program's API: a circle entity.
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.AutoCAD.DatabaseServices
{
    public class Circle : Curve
    {
        public Circle() { }

        public Circle(Point3d center, Vector3d normal, double radius)
        {
            Center = center;
            Normal = normal;
            Radius = radius;
        }

        public Point3d Center { get; set; }
        public double Radius { get; set; }
        public Vector3d Normal { get; set; } = Vector3d.ZAxis;
        public double Thickness { get; set; }

        public double Diameter
        {
            get => 2 * Radius;
            set => Radius = value / 2;
        }

        public double Circumference
        {
            get => 2 * Math.PI * Radius;
            set => Radius = value / (2 * Math.PI);
        }

        public override double Area => Math.PI * Radius * Radius;

        public override bool Closed => true;

        /// <summary>Parameters are angles from 0 to 2π, measured in the circle's plane.</summary>
        public override double EndParam => 2 * Math.PI;

        public override Point3d GetPointAtParameter(double value)
        {
            var plane = new Plane(Center, Normal);
            return Center + plane.UAxis.GetNormal() * (Radius * Math.Cos(value)) + plane.VAxis.GetNormal() * (Radius * Math.Sin(value));
        }

        public override double GetDistanceAtParameter(double value) => Radius * (value - StartParam);

        public override Curve3d GetGeCurve() => new CircularArc3d(Center, Normal, Radius);

        /// <summary>
        /// Keeps the circle round under any matrix in this stub, taking the new radius from one
        /// transformed point, while the host throws for non-uniform scaling.
        /// </summary>
        public override void TransformBy(Matrix3d transform)
        {
            var p = GetPointAtParameter(0).TransformBy(transform);
            Center = Center.TransformBy(transform);
            Normal = (transform * Normal).GetNormal();
            Radius = Center.DistanceTo(p);
        }
    }
}
