/*
 * Numbers site feature line fields (Name, ObjectStyle) and per-point fields (Easting, Northing,
 * Level), each type starting at 1 with None at 0.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum SiteFeaturelineParams
    {
        None = 0,
        Name = 1,
        ObjectStyle = 2,
    }

    internal enum SiteFeaturelinePointParams
    {
        None = 0,
        Easting = 1,
        Northing = 2,
        Level = 3
    }
}
