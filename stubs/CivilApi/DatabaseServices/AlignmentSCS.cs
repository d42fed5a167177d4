// Stand-in for the civil layer: a spiral-curve-spiral alignment element.

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>A spiral-curve-spiral group.</summary>
    public sealed class AlignmentSCS : AlignmentGroup
    {
        /// <summary>
        /// No EntityId or owner is set, so the id and neighbour ids read 0.
        /// </summary>
        public AlignmentSCS(AlignmentSubEntitySpiral spiralIn, AlignmentSubEntityArc arc, AlignmentSubEntitySpiral spiralOut)
        {
            SpiralIn = spiralIn;
            Arc = arc;
            SpiralOut = spiralOut;
        }

        public override AlignmentEntityType EntityType => AlignmentEntityType.SpiralCurveSpiral;

        public AlignmentSubEntitySpiral SpiralIn { get; }
        public AlignmentSubEntityArc Arc { get; }
        public AlignmentSubEntitySpiral SpiralOut { get; }

        protected override AlignmentSubEntity[] Parts => new AlignmentSubEntity[] { SpiralIn, Arc, SpiralOut };
    }
}
