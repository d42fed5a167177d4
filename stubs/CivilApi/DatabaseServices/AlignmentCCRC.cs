// Stand-in for the civil layer: a curve-curve-reverse-curve alignment element.

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>A curve-curve-reverse-curve group.</summary>
    public sealed class AlignmentCCRC : AlignmentGroup
    {
        public AlignmentCCRC(AlignmentSubEntityArc arc1, AlignmentSubEntityArc arc2, AlignmentSubEntityArc arc3)
        {
            Arc1 = arc1;
            Arc2 = arc2;
            Arc3 = arc3;
        }

        public override AlignmentEntityType EntityType => AlignmentEntityType.CurveCurveReverseCurve;

        public AlignmentSubEntityArc Arc1 { get; }
        public AlignmentSubEntityArc Arc2 { get; }
        public AlignmentSubEntityArc Arc3 { get; }

        protected override AlignmentSubEntity[] Parts => new AlignmentSubEntity[] { Arc1, Arc2, Arc3 };
    }
}
