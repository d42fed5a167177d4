/*
 * Numbers the alignment and profile fields Name through DesignCheckSet as 1 to 5, with None at 0.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum AlignmentAndProfileParams
    {
        None = 0,
        Name = 1,
        ObjectStyle = 2,
        Site = 3,
        Description = 4,
        DesignCheckSet = 5
    }
}
