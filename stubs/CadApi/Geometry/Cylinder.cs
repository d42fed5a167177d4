// Stand-in for the host CAD program's API: a right circular cylinder surface about an axis, over a height interval.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public class Cylinder : Surface
    {
        public Cylinder(double radius, Point3d origin, Vector3d axisOfSymmetry, Interval height)
        {
            Radius = radius;
            Origin = origin;
            AxisOfSymmetry = axisOfSymmetry.GetNormal();
            Height = height;
        }

        public double Radius { get; }
        public Point3d Origin { get; }
        public Vector3d AxisOfSymmetry { get; }
        public Interval Height { get; }

        /// <summary>u the height along the axis, v the angle round it.</summary>
        public override Point3d EvaluatePoint(Point2d parameter)
        {
            var plane = new Plane(Origin, AxisOfSymmetry);
            return Origin + AxisOfSymmetry * parameter.X
                + plane.UAxis.GetNormal() * (Radius * Math.Cos(parameter.Y)) + plane.VAxis.GetNormal() * (Radius * Math.Sin(parameter.Y));
        }
    }
}
