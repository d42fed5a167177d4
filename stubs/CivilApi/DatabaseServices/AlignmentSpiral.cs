// Stand-in for the civil layer: a spiral alignment element.
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>A single spiral; its values are those of its one part.</summary>
    public sealed class AlignmentSpiral : AlignmentCurve
    {
        private readonly AlignmentSubEntitySpiral part;

        /// <summary>
        /// No EntityId or owner is set, so EntityId, EntityBefore, EntityAfter and
        /// HighestDesignSpeed read 0; the station and end points are copied from the part once.
        /// </summary>
        public AlignmentSpiral(AlignmentSubEntitySpiral part)
        {
            this.part = part;
            StartStation = part.StartStation;
            StartPoint = part.StartPoint;
            EndPoint = part.EndPoint;
        }

        public override AlignmentEntityType EntityType => AlignmentEntityType.Spiral;

        public override double Length => part.Length;

        public override AlignmentSubEntity this[int index] => index == 0 ? part : throw new ArgumentOutOfRangeException(nameof(index));

        public double RadiusIn => part.RadiusIn;
        public double RadiusOut => part.RadiusOut;
        public Point2d SPIPoint => part.SPIPoint;
        public double A => part.A;
        public double K => part.K;
        public double P => part.P;
        public double Delta => part.Delta;
        public double TotalX => part.TotalX;
        public double TotalY => part.TotalY;
        public double LongTangent => part.LongTangent;
        public double ShortTangent => part.ShortTangent;
        public double StartDirection => part.StartDirection;
        public double EndDirection => part.EndDirection;
        public double SPIAngle => part.SPIAngle;
        public double SPIStation => part.SPIStation;
        public Point2d RadialPoint => part.RadialPoint;
        public bool Compound => part.Compound;
        public double MinimumTransitionLength => part.MinimumTransitionLength;
        public SpiralCurveType CurveType => part.CurveType;
        public SpiralDirectionType Direction => part.Direction;
        public SpiralType SpiralDefinition => part.SpiralDefinition;
    }
}
