/*
 * Numbers pressure network fields 1 to 8, with None at 0. PartsList is 3 here but 6 in
 * NetworkParams, so the two lists cannot be cast into each other.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum PressureNetworkParams
    {
        None = 0,
        Name = 1,
        Description = 2,
        PartsList = 3,
        ReferenceSurface = 4,
        ReferenceAlignment = 5,
        PipePlanLabelStyle = 6,
        FittingPlanLabelStyle = 7,
        AppurtenancePlanLabelStyle = 8
    }
}
