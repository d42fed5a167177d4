// Stand-in for the civil layer: a spiral-spiral-curve-spiral-spiral alignment element.

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>A spiral-spiral-curve-spiral-spiral group.</summary>
    public sealed class AlignmentSSCSS : AlignmentGroup
    {
        /// <summary>
        /// No EntityId or owner is set, so EntityId, EntityBefore and EntityAfter all read 0.
        /// </summary>
        public AlignmentSSCSS(AlignmentSubEntitySpiral spiral1, AlignmentSubEntitySpiral spiral2, AlignmentSubEntityArc arc, AlignmentSubEntitySpiral spiral3, AlignmentSubEntitySpiral spiral4)
        {
            Spiral1 = spiral1;
            Spiral2 = spiral2;
            Arc = arc;
            Spiral3 = spiral3;
            Spiral4 = spiral4;
        }

        public override AlignmentEntityType EntityType => AlignmentEntityType.SpiralSpiralCurveSpiralSpiral;

        public AlignmentSubEntitySpiral Spiral1 { get; }
        public AlignmentSubEntitySpiral Spiral2 { get; }
        public AlignmentSubEntityArc Arc { get; }
        public AlignmentSubEntitySpiral Spiral3 { get; }
        public AlignmentSubEntitySpiral Spiral4 { get; }

        protected override AlignmentSubEntity[] Parts => new AlignmentSubEntity[] { Spiral1, Spiral2, Arc, Spiral3, Spiral4 };
    }
}
