// Stand-in for the visual-programming host's geometry library: a right circular cylinder.
using System;
using System.Collections.Generic;

namespace Autodesk.DesignScript.Geometry
{
    public class Cylinder : Solid
    {
        private Cylinder(CoordinateSystem cs, double radius, double height, Solid body)
            : base(body.MeshVertices, body.MeshFaces)
        {
            CoordinateSystem = cs;
            Radius = radius;
            Height = height;
        }

        public CoordinateSystem CoordinateSystem { get; }
        public double Radius { get; }
        public double Height { get; }

        public override double Volume => Math.PI * Radius * Radius * Height;

        /// <summary>A cylinder standing on the XY plane of the system, rising along its Z axis.</summary>
        public static Cylinder ByRadiusHeight(CoordinateSystem coordinateSystem, double radius = 1, double height = 1)
        {
            var profile = new List<KeyValuePair<double, double>>
            {
                new KeyValuePair<double, double>(0, 0), new KeyValuePair<double, double>(radius, 0),
                new KeyValuePair<double, double>(radius, height), new KeyValuePair<double, double>(0, height),
            };
            return new Cylinder(coordinateSystem, radius, height, Revolve(coordinateSystem, profile));
        }
    }
}
