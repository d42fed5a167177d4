/*
 * Numbers the base subassembly fields Name and Description as 1 and 2, with None at 0.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum BaseSubassemblyParams
    {
        None = 0,
        Name = 1,
        Description = 2,
    }
}
