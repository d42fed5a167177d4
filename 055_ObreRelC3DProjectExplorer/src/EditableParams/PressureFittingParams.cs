/*
 * Numbers pressure fitting fields, from Name through Northing, as 1 to 8, with None at 0; this
 * matches the appurtenance list value for value.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum PressureFittingParams
    {
        None = 0,
        Name = 1,
        Description = 2,
        ObjectStyle = 3,
        RenderMaterial = 4,
        ReferenceAlignment = 5,
        ReferenceSurface = 6,
        Easting = 7,
        Northing = 8,
    }
}
