/*
 * Numbers the corridor region fields Name through Assembly as 1 to 4, with None at 0.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum CorridorRegionParams
    {
        None = 0,
        Name = 1,
        StartStation = 2,
        EndStation = 3,
        Assembly = 4
    }
}
