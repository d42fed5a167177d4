// Stand-in for the civil layer: a part of an alignment element (a line, an arc or a spiral).
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public abstract partial class AlignmentSubEntity
    {
        public abstract AlignmentSubEntityType SubEntityType { get; }
        public double StartStation { get; internal set; }
        public double EndStation => StartStation + Length;
        public Point2d StartPoint { get; internal set; }
        public Point2d EndPoint { get; internal set; }
        public abstract double Length { get; }

        /// <summary>The sub-entity's place in its curve group, as text.</summary>
        public string CurveGroupIndex { get; set; } = string.Empty;

        public string CurveGroupSubEntityIndex { get; set; } = string.Empty;
    }
}
