// Stand-in for the civil layer: the geometry of a curved pipe: its ends, radius and turn.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class PipeCurveGeometry
    {
        public PipeCurveGeometry(Point3d startPoint, Point3d endPoint, double radius, bool clockwise, bool largeArc)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
            Radius = radius;
            Clockwise = clockwise;
            LargeArc = largeArc;
        }

        public Point3d StartPoint { get; }

        public Point3d EndPoint { get; }

        public double Radius { get; }

        public bool Clockwise { get; }

        public bool LargeArc { get; }

        /// <summary>The pipe's arc in plan.</summary>
        public CircularArc2d GetArc2d()
        {
            var start = new Point2d(StartPoint.X, StartPoint.Y);
            var end = new Point2d(EndPoint.X, EndPoint.Y);
            double half = start.GetDistanceTo(end) / 2;
            double h = Math.Sqrt(Math.Max(Radius * Radius - half * half, 0));
            Vector2d chord = (end - start).GetNormal();
            Vector2d left = new Vector2d(-chord.Y, chord.X);
            double side = (Clockwise ? -1 : 1) * (LargeArc ? -1 : 1);
            var mid = new Point2d((start.X + end.X) / 2, (start.Y + end.Y) / 2);
            Point2d centre = mid + left * (side * h);
            Vector2d toMid = mid - centre;
            if (toMid.Length < 1e-12)
                toMid = left * side;
            return new CircularArc2d(start, centre + toMid.GetNormal() * Radius * (LargeArc ? -1 : 1), end);
        }
    }
}
