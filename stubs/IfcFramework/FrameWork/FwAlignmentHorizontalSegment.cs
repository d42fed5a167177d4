// Stand-in for the IFC interop framework: one horizontal alignment segment (IfcAlignmentHorizontalSegment).
namespace Autodesk.Aec.Ifc.FrameWork
{
    public class FwAlignmentHorizontalSegment : FwObjectBase
    {
        public double StartPointX { get; set; }
        public double StartPointY { get; set; }

        /// <summary>Direction of the tangent at the start, radians counter-clockwise from +X.</summary>
        public double StartDirection { get; set; }

        /// <summary>Radius of curvature at the start: 0 for a straight line, positive turning left (counter-clockwise), negative turning right.</summary>
        public double StartRadiusOfCurvature { get; set; }

        public double EndRadiusOfCurvature { get; set; }

        public double SegmentLength { get; set; }

        public FwAlignmentHorizontalSegmentType PredefinedType { get; set; }
    }
}
