/*
 * Five constraint kinds; Unknown is 0 and so is the default value.
 */
namespace ObreRel.C3D.ProjectExplorer
{
    internal enum CvxAlignmentEntityConstraintType
    {
        Unknown,
        Fixed,
        FloatOnNext,
        FloatOnPrev,
        Free
    }
}
