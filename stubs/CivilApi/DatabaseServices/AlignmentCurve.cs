// Stand-in for the civil layer: an alignment element with one station range (line or arc).
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract class AlignmentCurve : AlignmentEntity
    {
        public double StartStation { get; internal set; }
        public double EndStation => StartStation + Length;
        public Point2d StartPoint { get; internal set; }
        public Point2d EndPoint { get; internal set; }
        public abstract double Length { get; }
    }
}
