// Stand-in for the civil layer: an alignment element made of several segments.
namespace Autodesk.Civil.DatabaseServices
{
    public abstract class AlignmentMultipleSegments : AlignmentGroup
    {
        public override AlignmentEntityType EntityType => AlignmentEntityType.MultipleSegments;
    }
}
