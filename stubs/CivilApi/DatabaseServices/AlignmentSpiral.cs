// Stand-in for the civil layer: a spiral alignment element.
namespace Autodesk.Civil.DatabaseServices
{
    public abstract class AlignmentSpiral : AlignmentCurve
    {
        public override AlignmentEntityType EntityType => AlignmentEntityType.Spiral;
    }
}
