// Stand-in for the civil layer: the kinds of profile.
namespace Autodesk.Civil.DatabaseServices
{
    public enum ProfileType
    {
        EG = 0,
        FG = 1,
        File = 2,
        CorridorFeature = 3,
        OffsetProfile = 4,
        ByAssemblies,
        ByCurbReturns,
        ByEG,
        CurbReturnProfile,
        CurveFit,
        FinishedGrade,
        FixedLayout,
        FromFeatureLineCreationTool,
        FromNetwork,
        FromPipeVista,
        FromProfileView,
        FromSurface,
        FromSurfaceChangedHigh,
        GradeCreated,
        ProfileFromFile,
        ProfileFromOffsetAlignment,
        ProfileFromSuprimposition,
        Superimposed,
    }
}
