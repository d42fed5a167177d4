/*
 * Numbers the parcel fields Name through Description as 1 to 4, with None at 0.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum ParcelParams
    {
        None = 0,
        Name = 1,
        ObjectStyle = 2,
        AreaLabelStyle = 3,
        Description = 4,
    }
}
