/*
 * Numbers the catchment flow segment fields, from FlowType through TravelTime, as 1 to 8, with
 * None at 0 as the default.
 */
namespace ObreRel.C3D.ProjectExplorer.EditableParams
{
    internal enum CatchmentFlowSegmentParams
    {
        None = 0,
        FlowType = 1,
        Slope = 2,
        Rainfall = 3,
        SurfaceType = 4,
        ManningsRoughness = 5,
        CrossSectionalArea = 6,
        WettedPerimeter = 7,
        TravelTime = 8
    }
}
