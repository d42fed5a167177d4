/*
 * Numbers the catchment fields, from Name through TimeOfConcentration, as 1 to 7, with None at 0
 * as the default.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum CatchmentParams
    {
        None = 0,
        Name = 1,
        Description = 2,
        ObjectStyle = 3,
        ReferenceStructure = 4,
        RunoffCoefficient = 5,
        ConcentrationMethod = 6,
        TimeOfConcentration = 7
    }
}
