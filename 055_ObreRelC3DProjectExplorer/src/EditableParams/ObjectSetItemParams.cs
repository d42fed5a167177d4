/*
 * Numbers the object set item fields ComparedObject through Notes as 1 to 6, with None at 0.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum ObjectSetItemParams
    {
        None = 0,
        ComparedObject = 1,
        ContentFilter = 2,
        ContentType = 3,
        UseObjectTable = 4,
        UseSubObjectTable = 5,
        Notes = 6,
    }
}
