/*
 * Numbers block reference placement fields, position, three scales and rotation, as 1 to 7, with
 * None at 0.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum BlockReferenceParams
    {
        None = 0,
        Easting = 1,
        Northing = 2,
        Level = 3,
        ScaleX = 4,
        ScaleY = 5,
        ScaleZ = 6,
        Rotation = 7
    }
}
