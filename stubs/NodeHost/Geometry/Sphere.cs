// Stand-in for the visual-programming host's geometry library: a sphere.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.DesignScript.Geometry
{
    public class Sphere : Solid
    {
        private Sphere(Point center, double radius, Solid body)
            : base(body.MeshVertices, body.MeshFaces)
        {
            CenterPoint = center;
            Radius = radius;
        }

        public Point CenterPoint { get; }
        public double Radius { get; }

        public override double Volume => 4.0 / 3.0 * Math.PI * Radius * Radius * Radius;

        public override double Area => 4 * Math.PI * Radius * Radius;

        public static Sphere ByCenterPointRadius(Point centerPoint, double radius = 1)
        {
            const int rings = 24;
            var profile = Enumerable.Range(0, rings + 1)
                .Select(i => Math.PI * i / rings)
                .Select(a => new KeyValuePair<double, double>(i0(radius * Math.Sin(a)), -radius * Math.Cos(a)))
                .ToList();
            return new Sphere(centerPoint, radius, Revolve(CoordinateSystem.ByOrigin(centerPoint), profile));
        }

        private static double i0(double r) => Math.Abs(r) < 1e-12 ? 0 : r;
    }
}
