// Stand-in for the civil layer: an alignment element made of several segments.
namespace Autodesk.Civil.DatabaseServices
{
    public sealed class AlignmentMultipleSegments : AlignmentGroup
    {
        private readonly AlignmentSubEntity[] parts;

        public AlignmentMultipleSegments(params AlignmentSubEntity[] parts)
        {
            this.parts = parts;
        }

        public override AlignmentEntityType EntityType => AlignmentEntityType.MultipleSegments;

        protected override AlignmentSubEntity[] Parts => parts;
    }
}
