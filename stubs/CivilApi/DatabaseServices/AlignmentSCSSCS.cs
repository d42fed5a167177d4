// Stand-in for the civil layer: a spiral-curve-spiral-spiral-curve-spiral alignment element.

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>A spiral-curve-spiral-spiral-curve-spiral group.</summary>
    public sealed class AlignmentSCSSCS : AlignmentGroup
    {
        /// <summary>
        /// No EntityId or owner is set, so EntityId, EntityBefore and EntityAfter all read 0.
        /// </summary>
        public AlignmentSCSSCS(AlignmentSubEntitySpiral spiral1, AlignmentSubEntityArc arc1, AlignmentSubEntitySpiral spiral2, AlignmentSubEntitySpiral spiral3, AlignmentSubEntityArc arc2, AlignmentSubEntitySpiral spiral4)
        {
            Spiral1 = spiral1;
            Arc1 = arc1;
            Spiral2 = spiral2;
            Spiral3 = spiral3;
            Arc2 = arc2;
            Spiral4 = spiral4;
        }

        public override AlignmentEntityType EntityType => AlignmentEntityType.SpiralCurveSpiralSpiralCurveSpiral;

        public AlignmentSubEntitySpiral Spiral1 { get; }
        public AlignmentSubEntityArc Arc1 { get; }
        public AlignmentSubEntitySpiral Spiral2 { get; }
        public AlignmentSubEntitySpiral Spiral3 { get; }
        public AlignmentSubEntityArc Arc2 { get; }
        public AlignmentSubEntitySpiral Spiral4 { get; }

        protected override AlignmentSubEntity[] Parts => new AlignmentSubEntity[] { Spiral1, Arc1, Spiral2, Spiral3, Arc2, Spiral4 };
    }
}
