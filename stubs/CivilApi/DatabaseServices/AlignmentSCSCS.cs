// Stand-in for the civil layer: a spiral-curve-spiral-curve-spiral alignment element.

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>A spiral-curve-spiral-curve-spiral group.</summary>
    public sealed class AlignmentSCSCS : AlignmentGroup
    {
        /// <summary>
        /// No EntityId or owner is set, so EntityId, EntityBefore and EntityAfter all read 0.
        /// </summary>
        public AlignmentSCSCS(AlignmentSubEntitySpiral spiral1, AlignmentSubEntityArc arc1, AlignmentSubEntitySpiral spiral2, AlignmentSubEntityArc arc2, AlignmentSubEntitySpiral spiral3)
        {
            Spiral1 = spiral1;
            Arc1 = arc1;
            Spiral2 = spiral2;
            Arc2 = arc2;
            Spiral3 = spiral3;
        }

        public override AlignmentEntityType EntityType => AlignmentEntityType.SpiralCurveSpiralCurveSpiral;

        public AlignmentSubEntitySpiral Spiral1 { get; }
        public AlignmentSubEntityArc Arc1 { get; }
        public AlignmentSubEntitySpiral Spiral2 { get; }
        public AlignmentSubEntityArc Arc2 { get; }
        public AlignmentSubEntitySpiral Spiral3 { get; }

        protected override AlignmentSubEntity[] Parts => new AlignmentSubEntity[] { Spiral1, Arc1, Spiral2, Arc2, Spiral3 };
    }
}
