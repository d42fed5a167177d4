// Stand-in for the visual-programming host's geometry library: a right circular cone.
using System;
using System.Collections.Generic;

namespace Autodesk.DesignScript.Geometry
{
    public class Cone : Solid
    {
        private Cone(Point start, Point end, double radius, Solid body)
            : base(body.MeshVertices, body.MeshFaces)
        {
            StartPoint = start;
            EndPoint = end;
            RadiusRatio = 0;
            StartRadius = radius;
        }

        public Point StartPoint { get; }
        public Point EndPoint { get; }
        public double StartRadius { get; }
        public double EndRadius => 0;
        public double RadiusRatio { get; }
        public double Height => StartPoint.DistanceTo(EndPoint);

        public override double Volume => Math.PI * StartRadius * StartRadius * Height / 3.0;

        /// <summary>A cone with its base circle at the start point and its apex at the end point.</summary>
        public static Cone ByPointsRadius(Point startPoint, Point endPoint, double startRadius = 1)
        {
            var axis = Vector.ByTwoPoints(startPoint, endPoint);
            var frame = Plane.ByOriginNormal(startPoint, axis);
            var cs = CoordinateSystem.ByOriginVectors(startPoint, frame.XAxis, frame.YAxis, frame.Normal);
            var profile = new List<KeyValuePair<double, double>>
            {
                new KeyValuePair<double, double>(0, 0), new KeyValuePair<double, double>(startRadius, 0),
                new KeyValuePair<double, double>(0, axis.Length),
            };
            return new Cone(startPoint, endPoint, startRadius, Revolve(cs, profile));
        }
    }
}
