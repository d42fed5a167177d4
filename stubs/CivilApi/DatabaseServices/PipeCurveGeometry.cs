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
    }
}
