// Stand-in for the civil layer: a straight part of an alignment element.
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class AlignmentSubEntityLine : AlignmentSubEntity
    {
        public override AlignmentSubEntityType SubEntityType => AlignmentSubEntityType.Line;
        public override double Length => StartPoint.GetDistanceTo(EndPoint);
        /// <summary>Angle of travel from the +X axis, counter-clockwise, in radians.</summary>
        public double Direction => Math.Atan2(EndPoint.Y - StartPoint.Y, EndPoint.X - StartPoint.X);
    }
}
