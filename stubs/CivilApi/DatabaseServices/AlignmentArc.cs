// Stand-in for the civil layer: a circular alignment element.
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed partial class AlignmentArc : AlignmentCurve
    {
        public override AlignmentEntityType EntityType => AlignmentEntityType.Arc;
        public Point2d CenterPoint { get; internal set; }
        public bool Clockwise { get; internal set; }
        public double Radius => CenterPoint.GetDistanceTo(StartPoint);
        /// <summary>Central angle, radians.</summary>
        public double Delta => ArcGeometry.Delta(CenterPoint, StartPoint, EndPoint, Clockwise);
        public override double Length => Radius * Delta;
        public double ChordLength => StartPoint.GetDistanceTo(EndPoint);
        /// <summary>Angle of the chord from the +X axis, counter-clockwise, in radians.</summary>
        public double ChordDirection => Math.Atan2(EndPoint.Y - StartPoint.Y, EndPoint.X - StartPoint.X);
        public double ExternalTangent => Radius * Math.Tan(Delta / 2);
        public double ExternalSecant => Radius * (1 / Math.Cos(Delta / 2) - 1);
        public double MidOrdinate => Radius * (1 - Math.Cos(Delta / 2));
        /// <summary>Deflection from the tangent at the start to the chord: half the central angle.</summary>
        public double DeflectedAngle => Delta / 2;

        /// <summary>Intersection of the tangents at the two ends.</summary>
        public Point2d PIPoint
        {
            get
            {
                Vector2d toMiddle = (StartPoint - CenterPoint) + (EndPoint - CenterPoint);
                double len = toMiddle.Length;
                if (len < 1e-12)
                    return CenterPoint;
                return CenterPoint + toMiddle / len * (Radius / Math.Cos(Delta / 2));
            }
        }

        public override AlignmentSubEntity this[int index]
        {
            get
            {
                if (index != 0)
                    throw new ArgumentOutOfRangeException(nameof(index));
                return new AlignmentSubEntityArc { StartStation = StartStation, StartPoint = StartPoint, EndPoint = EndPoint, CenterPoint = CenterPoint, Clockwise = Clockwise };
            }
        }
    }
}
