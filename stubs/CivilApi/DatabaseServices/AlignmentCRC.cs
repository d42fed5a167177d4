// Stand-in for the civil layer: a curve-reverse-curve alignment element.

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>A curve-reverse-curve group.</summary>
    public sealed class AlignmentCRC : AlignmentGroup
    {
        public AlignmentCRC(AlignmentSubEntityArc arc1, AlignmentSubEntityArc arc2)
        {
            Arc1 = arc1;
            Arc2 = arc2;
        }

        public override AlignmentEntityType EntityType => AlignmentEntityType.CurveReverseCurve;

        public AlignmentSubEntityArc Arc1 { get; }
        public AlignmentSubEntityArc Arc2 { get; }

        protected override AlignmentSubEntity[] Parts => new AlignmentSubEntity[] { Arc1, Arc2 };
    }
}
