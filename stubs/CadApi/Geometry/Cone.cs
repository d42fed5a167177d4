// Stand-in for the host CAD program's API: a right circular cone surface from its base circle to its apex.
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public class Cone : Surface
    {
        public Cone(Point3d baseCenter, Point3d apex, double baseRadius)
        {
            BaseCenter = baseCenter;
            Apex = apex;
            BaseRadius = baseRadius;
        }

        public Point3d BaseCenter { get; }
        public Point3d Apex { get; }
        public double BaseRadius { get; }

        public Vector3d AxisOfSymmetry => (Apex - BaseCenter).GetNormal();

        /// <summary>u from base (0) to apex (1), v the angle round the axis.</summary>
        public override Point3d EvaluatePoint(Point2d parameter)
        {
            var plane = new Plane(BaseCenter, AxisOfSymmetry);
            double r = BaseRadius * (1 - parameter.X);
            return BaseCenter + (Apex - BaseCenter) * parameter.X
                + plane.UAxis.GetNormal() * (r * Math.Cos(parameter.Y)) + plane.VAxis.GetNormal() * (r * Math.Sin(parameter.Y));
        }
    }
}
