// Stand-in for the civil layer: a straight alignment element.
using System;
using Autodesk.AutoCAD.Geometry;

namespace Autodesk.Civil.DatabaseServices
{
    public sealed partial class AlignmentLine : AlignmentCurve
    {
        public override AlignmentEntityType EntityType => AlignmentEntityType.Line;
        public override double Length => StartPoint.GetDistanceTo(EndPoint);
        /// <summary>Angle of travel from the +X axis, counter-clockwise, in radians.</summary>
        public double Direction => Math.Atan2(EndPoint.Y - StartPoint.Y, EndPoint.X - StartPoint.X);

        public override AlignmentSubEntity this[int index]
        {
            get
            {
                if (index != 0)
                    throw new ArgumentOutOfRangeException(nameof(index));
                return new AlignmentSubEntityLine { StartStation = StartStation, StartPoint = StartPoint, EndPoint = EndPoint };
            }
        }
    }
}
