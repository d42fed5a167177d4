/*
 * Numbers the corridor fields Name through Description as 1 to 6, with None at 0 as the default.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum CorridorParams
    {
        None = 0,
        Name = 1,
        ObjectStyle = 2,
        CodeSetStyle = 3,
        AutoRebuild = 4,
        RegionLockMode = 5,
        Description = 6,
    }
}
