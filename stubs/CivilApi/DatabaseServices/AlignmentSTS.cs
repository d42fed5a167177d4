// Stand-in for the civil layer: a spiral-tangent-spiral alignment element.

namespace Autodesk.Civil.DatabaseServices
{
    /// <summary>A spiral-tangent-spiral group.</summary>
    public sealed class AlignmentSTS : AlignmentGroup
    {
        /// <summary>
        /// No EntityId or owner is set, so the id and neighbour ids read 0.
        /// </summary>
        public AlignmentSTS(AlignmentSubEntitySpiral spiralIn, AlignmentSubEntityLine tangent, AlignmentSubEntitySpiral spiralOut)
        {
            SpiralIn = spiralIn;
            Tangent = tangent;
            SpiralOut = spiralOut;
        }

        public override AlignmentEntityType EntityType => AlignmentEntityType.SpiralLineSpiral;

        public AlignmentSubEntitySpiral SpiralIn { get; }
        public AlignmentSubEntityLine Tangent { get; }
        public AlignmentSubEntitySpiral SpiralOut { get; }

        protected override AlignmentSubEntity[] Parts => new AlignmentSubEntity[] { SpiralIn, Tangent, SpiralOut };
    }
}
