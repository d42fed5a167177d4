// Stand-in for the civil layer: the plan arc of a curved pressure pipe.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public class PressurePipeCurveGeometry
    {
        public PressurePipeCurveGeometry(Point2d startPoint, Point2d midPoint, Point2d endPoint)
        {
            StartPoint = startPoint;
            MidPoint = midPoint;
            EndPoint = endPoint;
        }

        public Point2d StartPoint { get; }

        public Point2d MidPoint { get; }

        public Point2d EndPoint { get; }

        public CircularArc2d GetArc2d() => new CircularArc2d(StartPoint, MidPoint, EndPoint);
    }
}
