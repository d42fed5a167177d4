// Stand-in for the civil layer: an alignment element made of several parts (lines, arcs, spirals) laid out as one.

namespace Autodesk.Civil.DatabaseServices
{
    public abstract class AlignmentGroup : AlignmentEntity
    {
        /// <summary>The parts in station order.</summary>
        protected abstract AlignmentSubEntity[] Parts { get; }

        public override int SubEntityCount => Parts.Length;

        public override AlignmentSubEntity this[int index] => Parts[index];

        public double StartStation => Parts[0].StartStation;

        public double EndStation => Parts[Parts.Length - 1].EndStation;

        public double Length => EndStation - StartStation;
    }
}
