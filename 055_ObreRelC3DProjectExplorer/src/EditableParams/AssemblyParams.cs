/*
 * Numbers the assembly fields Name through Description as 1 to 5, with None at 0.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum AssemblyParams
    {
        None = 0,
        Name = 1,
        CodeSetStyle = 2,
        Type = 3,
        ObjectStyle = 4,
        Description = 5
    }
}
