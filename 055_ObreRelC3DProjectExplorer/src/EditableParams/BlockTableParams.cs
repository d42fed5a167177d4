/*
 * Gives the block table the one field Name = 1, with None at 0.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum BlockTableParams
    {
        None = 0,
        Name = 1,
    }
}
