// Stand-in for the civil layer: a circular part of an alignment element.
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class AlignmentSubEntityArc : AlignmentSubEntity
    {
        public override AlignmentSubEntityType SubEntityType => AlignmentSubEntityType.Arc;
        public Point2d CenterPoint { get; internal set; }
        /// <summary>
        /// Measured to StartPoint only; EndPoint's radius goes unchecked.
        /// </summary>
        public double Radius => CenterPoint.GetDistanceTo(StartPoint);
        public bool Clockwise { get; internal set; }
        public double Delta => ArcGeometry.Delta(CenterPoint, StartPoint, EndPoint, Clockwise);
        public override double Length => Radius * Delta;
    }
}
