// Stand-in for the host CAD program's API: a sphere surface (u latitude −π/2..π/2, v longitude 0..2π).
using System;

namespace Autodesk.AutoCAD.Geometry
{
    public class Sphere : Surface
    {
        public Sphere(double radius, Point3d center)
        {
            Radius = radius;
            Center = center;
        }

        public double Radius { get; }
        public Point3d Center { get; }

        public override Point3d EvaluatePoint(Point2d parameter)
            => Center + new Vector3d(Math.Cos(parameter.X) * Math.Cos(parameter.Y), Math.Cos(parameter.X) * Math.Sin(parameter.Y), Math.Sin(parameter.X)) * Radius;
    }
}
