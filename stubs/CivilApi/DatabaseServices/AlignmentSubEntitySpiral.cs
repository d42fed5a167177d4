// Stand-in for the civil layer: a spiral part of an alignment element.
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed class AlignmentSubEntitySpiral : AlignmentSubEntity
    {
        public override AlignmentSubEntityType SubEntityType => AlignmentSubEntityType.Spiral;
        public double SpiralLength { get; internal set; }
        public double RadiusIn { get; internal set; }
        public double RadiusOut { get; internal set; }
        public Point2d SPIPoint { get; internal set; }
        public override double Length => SpiralLength;
    }
}
