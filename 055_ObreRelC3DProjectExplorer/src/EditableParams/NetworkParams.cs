/*
 * Numbers the gravity network fields, from Name through Description, as 1 to 7, with None at 0 as
 * the default.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum NetworkParams
    {
        None = 0,
        Name = 1,
        ReferenceSurface = 2,
        ReferenceAlignment = 3,
        StructurePlanLabelStyle = 4,
        PipePlanLabelStyle = 5,
        PartsList = 6,
        Description = 7,
    }
}
