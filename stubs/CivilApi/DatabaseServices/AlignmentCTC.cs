// Stand-in for the civil layer: a curve-tangent-curve alignment element.

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>A curve-tangent-curve group.</summary>
    public sealed class AlignmentCTC : AlignmentGroup
    {
        /// <summary>
        /// No EntityId or owner is set, so the id and neighbour ids read 0.
        /// </summary>
        public AlignmentCTC(AlignmentSubEntityArc arc1, AlignmentSubEntityLine tangent, AlignmentSubEntityArc arc2)
        {
            Arc1 = arc1;
            Tangent = tangent;
            Arc2 = arc2;
        }

        public override AlignmentEntityType EntityType => AlignmentEntityType.CurveLineCurve;

        public AlignmentSubEntityArc Arc1 { get; }
        public AlignmentSubEntityLine Tangent { get; }
        public AlignmentSubEntityArc Arc2 { get; }

        protected override AlignmentSubEntity[] Parts => new AlignmentSubEntity[] { Arc1, Tangent, Arc2 };
    }
}
