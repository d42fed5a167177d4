/*
 * Gives a block attribute the one field Value = 1, with None at 0.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum BlockAttributeParams
    {
        None = 0,
        Value = 1,
    }
}
